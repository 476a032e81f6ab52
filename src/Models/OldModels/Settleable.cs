/*
 * Represents one immutable, signed amount tied to a settlement type, carrying a weight, kind, tags
 * and optional comment, and hands it back either as is or scaled by its weight.
 */
using System;
using System.Diagnostics;
using Gallerel.OMS.Enums;

namespace Gallerel.OMS.Models
{
    [DebuggerDisplay("{Settlement,nq} => {Value} ({Type,nq} / {Comment,nq})")]
    public readonly struct Settleable
    {
        public readonly SettlementTypes Settlement;
        public readonly decimal Value;
        public readonly float Weight;
        public readonly string Comment;
        public readonly SettleableTypes Type;
        public readonly SettleableTags Tags;

        public Settleable(SettlementTypes settlement, decimal value, float weight, SettleableTypes settleableType = SettleableTypes.Previous, SettleableTags tags = SettleableTags.None, string comment = null)
        {
            // Only the inclusive ranges LD0–LD3, LP0–LP3 and LeverageBaseD0–LeverageBaseD3 are
            // accepted, which relies on the enum's numeric order; any other settlement throws
            // before a field is set.
            if ((settlement < SettlementTypes.LD0 || settlement > SettlementTypes.LD3) &&
                (settlement < SettlementTypes.LP0 || settlement > SettlementTypes.LP3) &&
                (settlement < SettlementTypes.LeverageBaseD0 || settlement > SettlementTypes.LeverageBaseD3))
            {
                throw new Exception("Weight can only be used on LX settlement entries.");
            }
            Weight = weight;
            Settlement = settlement;
            Value = value;
            Comment = comment;
            Type = settleableType;
            Tags = tags;
        }

        public Settleable(SettlementTypes settlement, decimal value = 0, SettleableTypes settleableType = SettleableTypes.Previous, SettleableTags tags = SettleableTags.None, string comment = null)
        {
            // Without an explicit weight the entry counts in full, so relative and absolute values
            // match.
            Weight = 1f;
            Settlement = settlement;
            Value = value;
            Comment = comment;
            Type = settleableType;
            Tags = tags;
        }

        /// <summary>
        /// Applies the sign first, then the weight: Value 100 with weight 0.5 and remove true gives
        /// -50.
        /// </summary>
        public decimal GetRelativeValue(bool remove) => GetAbsoluteValue(remove) * Convert.ToDecimal(Weight);
        public decimal GetAbsoluteValue(bool remove) => remove ? -Value : Value;
    }
}
