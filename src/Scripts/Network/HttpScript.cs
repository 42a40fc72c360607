/*
 * Downloads a URL's body by blocking the caller on HttpClient. Any failure, including a
 * non-success status, returns an empty string.
 */
using System.Net.Http;
using UnityEngine;

public class HttpScript : MonoBehaviour
{
    public static HttpScript Instance;

    void Awake()
    {
        Instance = this;
    }

    public string Get(string url)
    {
        try
        {
            using (HttpClient client = new HttpClient())
            {
                return client.GetStringAsync(url).Result;
            }
        }
        catch
        {
            return string.Empty;
        }
    }
}
