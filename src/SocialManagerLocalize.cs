using UnityEngine;

/// <summary>
/// On the tweet dialogue's "TweetField": posts the game's tweet and closes the dialogue
/// ("TweetPopup").
/// </summary>
public class SocialManagerLocalize : MonoBehaviour {

	public void postTweet()
	{
		Prime31.Twitter.postStatusUpdate(Constants.tweetText);
		hideTwitterDialogue();
	}

	public void hideTwitterDialogue()
	{
		Destroy(GameObject.FindWithTag(Tags.TweetPopUp));
	}
}
