/*
 * Exception with no message or data of its own, recognisable only by its type.
 */
using System;

namespace Qualeria.PriceBank.Contracts
{
	public class PriceBankVersionException : System.Exception
	{
		public PriceBankVersionException()
		{
		}
	}
}
