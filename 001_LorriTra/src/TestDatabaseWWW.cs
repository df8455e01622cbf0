/*
 * Sends test web requests. GetRequest and PostRequest create a WWW and start WaitForRequest, which
 * waits for the download, logs any error and then calls the optional callback. The image test
 * turns a downloaded texture into a sprite on the assigned Image.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using System.Text;
using UnityEngine.UI;

class TestDatabaseWWW : MonoBehaviour
{
    public Image m_ToDisplaySprite;

    #region WWW
    
    delegate void RequestCallback(WWW result);

    public void PostUserTest()
    {
        var url = "http://www.highscores.example/highscores.pl";
        var post = new Dictionary<string, string>
        {
            { "dorrobexId", "facebook_id29389" },
            { "email", "player@mail.example" },
            { "otherData", "Test Data?!" },
        };

        // With a null callback, WaitForRequest only logs errors.
        PostRequest(url, post, null);
    }

    public void GetUserTest()
    {
        var url = "http://www.highscores.example/highscores.pl";

        GetRequest(url, PrintUserResultCallback);
    }

    public void GetImageTest()
    {
        var url = "http://liveops-server.example/Invite/InviteTest.png";

        GetRequest(url, DisplayTestImageCallback);
    }

    void PrintUserResultCallback(WWW result)
    {
    }

    void DisplayTestImageCallback( WWW result )
    {
        // An error, a missing texture or an unassigned Image leaves the current sprite as it is.
        if (result.error == null && result.texture != null && m_ToDisplaySprite != null)
        {
            // The sprite covers the whole texture and has a centered pivot (0.5, 0.5).
            m_ToDisplaySprite.sprite = Sprite.Create(result.texture, new Rect(0, 0, result.texture.width, result.texture.height), new Vector2(0.5f, 0.5f));
        }
    }

    WWW GetRequest( string url, RequestCallback requestCallback )
    {
        var www = new WWW( url );

        StartCoroutine( WaitForRequest( www, requestCallback ) );

        // Returned at once, before the request finishes.
        return www;
    }

    WWW PostRequest(string url, Dictionary<string, string> post, RequestCallback requestCallback)
    {
        WWWForm form = new WWWForm();

        foreach(var keyValue in post)
        {
            form.AddField(keyValue.Key, keyValue.Value);
        }

        // Keeps the form's own headers and adds a Basic Authorization header, which is the Base64
        // of an ASCII "user:password" string.
        var headers = form.headers;
        headers["Authorization"] = "Basic " + System.Convert.ToBase64String(
    System.Text.Encoding.ASCII.GetBytes("username:password"));

        WWW www = new WWW(url, form.data, headers);

        StartCoroutine(WaitForRequest(www, requestCallback));

        return www;
    }

    IEnumerator WaitForRequest(WWW www, RequestCallback requestCallback)
    {
        // Yielding the WWW suspends the coroutine until the request completes.
        yield return www;

        // check for errors
        if (www.error == null)
        {
            
        }
        else
        {
            Debug.LogError("WWW Error: " + www.error + "(url: " + www.url + ")");
        }

        // The callback runs even after an error, so each callback has to check error itself.
        if (requestCallback != null)
            requestCallback(www);
    }
    #endregion
}
