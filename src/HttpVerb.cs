/// <summary>
/// Lists four HTTP request methods, numbered 0 to 3 in declaration order.
/// </summary>
public enum HttpVerb
{
    GET,
    POST,
    PUT,
    DELETE
}
