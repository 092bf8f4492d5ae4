/// <summary>
/// Marks a target of ApiClient's calls; ApiClient finds its ApiRequestCallback(T, string method)
/// overloads by the result type of each call.
/// </summary>
public interface ApiRequestCallback
{
}
