// Stands in for the Twitter sign-in and post service (OAuth request token, a post with a picture): nothing leaves the
// machine; each request token is a fresh one and each post is kept in Posts (token, the server's verifier, picture, text).
using System;
using System.Collections.Generic;
using UnityEngine;

public static class TwitterAPI
{
	public class Post
	{
		public string RequestToken;
		public string OauthVerifier;
		public Texture2D Picture;
		public string Text;
	}

	public static readonly List<Post> Posts = new List<Post>();

	public static string GetRequestToken()
	{
		return Guid.NewGuid().ToString("N");
	}

	public static void PostPicture(string requestToken, string oauthVerifier, Texture2D picture, string text)
	{
		Posts.Add(new Post { RequestToken = requestToken, OauthVerifier = oauthVerifier, Picture = picture, Text = text });
	}
}
