/*
 * Converts a batch status notification between its API shape and the domain
 * BatchStatusNotification, in both directions. ToModel builds the domain object from the
 * identifiers, each converted status and the send time, and FromModel does the reverse. Nested
 * parts go through their own ApiModel conversions, and status lists are rebuilt element by element
 * in the same order.
 */
using PELDARIX.Edge.Connector.Basic.ApiModel;
using PELDARIX.Edge.Status.Definition.ApiModel;
using PELDARIX.Edge.Status.Definition;
using System;
using System.CodeDom.Compiler;
using System.Collections.Generic;
using System.Linq;

namespace PELDARIX.Edge.Status.Definition.ApiModel
{
	public class BatchStatusNotification_ApiModel
	{
		/// <summary>
		/// These defaults keep a new instance non-null, so ToModel can call through these
		/// properties directly; assigning null to either makes ToModel throw.
		/// </summary>
		public DcaIdentifiers_ApiModel DcaIdentifiers { get; set; } = new DcaIdentifiers_ApiModel();
		public List<EdgeStatus_ApiModel> Statuses { get; set; } = new List<EdgeStatus_ApiModel>();
		public DateTime SentAt { get; set; }

		public BatchStatusNotification ToModel()
		{
			return new BatchStatusNotification(DcaIdentifiers.ToModel(), Statuses.Select(p => p.ToModel()).ToList(), SentAt);
		}

		public static BatchStatusNotification_ApiModel FromModel(BatchStatusNotification value)
		{
			return new BatchStatusNotification_ApiModel
			{
				DcaIdentifiers = DcaIdentifiers_ApiModel.FromModel(value.DcaIdentifiers),
				Statuses = value.Statuses.Select(p => EdgeStatus_ApiModel.FromModel(p)).ToList(),
				SentAt = value.SentAt
			};
		}

	}
}
