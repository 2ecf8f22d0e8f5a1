/*
 * Wire form of a status key/value pair. ToModel and FromModel copy both strings across, and unset
 * properties stay empty strings.
 */
using PELDARIX.Edge.Status.Definition;

namespace PELDARIX.Edge.Status.Definition.ApiModel
{
	public class StructuredKeyValue_ApiModel
	{
		public string Key { get; set; } = string.Empty;
		public string Value { get; set; } = string.Empty;

		public StructuredKeyValue ToModel()
		{
			return new StructuredKeyValue(Key, Value);
		}

		public static StructuredKeyValue_ApiModel FromModel(StructuredKeyValue value)
		{
			return new StructuredKeyValue_ApiModel
			{
				Key = value.Key,
				Value = value.Value
			};
		}
	}
}
