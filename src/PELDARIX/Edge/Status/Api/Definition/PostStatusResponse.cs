/*
 * Empty response type for a status post; it carries no data.
 */
namespace PELDARIX.Edge.Status.Api.Definition
{
    public class PostStatusResponse
    {
    }
}
