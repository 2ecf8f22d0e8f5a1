namespace PELDARIX.Edge.EventNotification.Definition;

//immutable record
public record EventContent(string Value);
