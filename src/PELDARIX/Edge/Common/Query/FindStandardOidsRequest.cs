/*
 * Request type with no data. It is created with no arguments.
 */
using PELDARIX.Edge.Common.Result;
using WELTERIX.Tools.Collections;

namespace PELDARIX.Edge.Common.Query
{
    public class FindStandardOidsRequest
    {
        public FindStandardOidsRequest()
        {
        }
   }
}
