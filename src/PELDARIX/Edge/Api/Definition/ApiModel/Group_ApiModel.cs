/*
 * Names a group by Guid, group type and display name, with the name empty by default.
 */
using PELDARIX.Edge.Connector.Basic.ApiModel;
using System;

namespace PELDARIX.Edge.Api.Definition.ApiModel
{
    public class Group_ApiModel
    {
        public Guid GroupID { get; set; }
        public GroupType_Values_ApiModel GroupTypeID { get; set; }
        public string GroupName { get; set; } = string.Empty;
    }
}
