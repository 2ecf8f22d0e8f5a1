/*
 * Request with no data; only its type tells the receiver which query is meant.
 */
namespace PELDARIX.Edge.Connector.Common.Query
{
	public class FindStandardOidsRequest
	{
		public FindStandardOidsRequest() { }
	}
}
