/*
 * Declares an empty class with no fields or properties, so it carries no data.
 */
#nullable enable
namespace PELDARIX.Edge.Api.Unregsiter.Definition;

public class PostUnregsiterResponse
{
}
