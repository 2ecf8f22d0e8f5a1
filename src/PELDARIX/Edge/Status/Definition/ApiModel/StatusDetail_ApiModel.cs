/*
 * Maps a status detail, made of a message and a list of structured key values, between its API
 * shape and the domain StatusDetail. Each key value is converted through
 * StructuredKeyValue_ApiModel in list order.
 */
using PELDARIX.Edge.Connector.Basic.ApiModel;
using PELDARIX.Edge.Status.Definition.ApiModel;
using PELDARIX.Common;
using System.CodeDom.Compiler;
using System.Collections.Generic;
using System.Linq;
using PELDARIX.Edge.Status.Definition;

namespace PELDARIX.Edge.Status.Definition.ApiModel
{
	public class StatusDetail_ApiModel
	{
		public string Message { get; set; } = string.Empty;
		public List<StructuredKeyValue_ApiModel> StructuredKeys { get; set; } = new List<StructuredKeyValue_ApiModel>();

		/// <summary>
		/// An empty StructuredKeys list yields a detail with an empty list, not null.
		/// </summary>
		public StatusDetail ToModel()
		{
			return new StatusDetail(Message, StructuredKeys.Select(p => p.ToModel()).ToList());
		}

		public static StatusDetail_ApiModel FromModel(StatusDetail value)
		{
			return new StatusDetail_ApiModel
			{
				Message = value.Message,
				StructuredKeys = value.StructuredKeys.Select(p => StructuredKeyValue_ApiModel.FromModel(p)).ToList()
			};
		}
	}
}
