/*
 * Maps a single edge status between its API shape and the domain EdgeStatus. ToModel passes the
 * ID, timestamp, message and converted details to the EdgeStatus constructor, and FromModel copies
 * them back into a new instance.
 */
using System;
using System.Linq;
using PELDARIX.Edge.Connector.Basic.ApiModel;
using PELDARIX.Edge.Status.Definition.ApiModel;
using WELTERIX.Tools.Collections;
using PELDARIX.Common;
using System.CodeDom.Compiler;
using PELDARIX.Edge.Status.Definition;

namespace PELDARIX.Edge.Status.Definition.ApiModel
{
	public class EdgeStatus_ApiModel
	{
		public StatusID_ApiModel StatusID { get; set; } = new StatusID_ApiModel();
		/// <summary>
		/// A status whose time is never set keeps DateTime.MinValue, not the current time.
		/// </summary>
		public DateTime DateTime { get; set; } = DateTime.MinValue;
		public string Message { get; set; } = string.Empty;
		public ListCollection<StatusDetail_ApiModel> Details { get; set; } = new ListCollection<StatusDetail_ApiModel>();

		public EdgeStatus ToModel()
		{
			return new EdgeStatus(StatusID.ToModel(), DateTime, Message, Details.Select(p => p.ToModel()).ToList());
		}

		/// <summary>
		/// value must not be null, and its details are converted one by one in order.
		/// </summary>
		public static EdgeStatus_ApiModel FromModel(EdgeStatus value)
		{
			return new EdgeStatus_ApiModel
			{
				StatusID = StatusID_ApiModel.FromModel(value.StatusID),
				DateTime = value.DateTime,
				Message = value.Message,
				Details = value.Details.Select(p => StatusDetail_ApiModel.FromModel(p)).ToList()
			};
		}

	}
}
