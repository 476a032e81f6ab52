/*
 * A mutable book offer holding a price, quantity, order ID, insertion time, a PartId number and
 * status text.
 */
using System;

namespace Gallerel.OMS.Models
{
    public interface IOffer
    {
        double Price { get; set; }
        long Qty { get; set; }
        string OrderID { get; set; }
        DateTime InsertDate { get; set; }
        int PartId { get; set; }
        string Status { get; set; }
    }
}
