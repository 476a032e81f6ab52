/*
 * Read-only log record of one operation: IDs, addresses, account and symbol, a pass flag,
 * exception texts and marks, a message, a result byte and a TTT figure.
 */
using System.Collections.Generic;

namespace Gallerel.OMS.Models.Interfaces
{
	public interface ILogContract
	{
		string ApplId { get; }
		byte OperationType { get; }
		string Id { get; }
		System.DateTime TransactTime { get; }
		string ServerIP { get; }
		string ClientIP { get; }
		int Account { get; }
		string Symbol { get; }
		bool Passed { get; }
		List<string> Exceptions { get; }
		List<LogMark> Marks { get; }
		string Message { get; }
		byte Result { get; }
		double TTT { get; }
	}
}
