/*
 * Handles clicks from social-sharing buttons, choosing the action by the clicked object's own
 * name. One button opens an external social page, another posts a tweet through the tagged tweet
 * dialog, and a third cancels it. Each path sends a click sound to GameManager, and posting also
 * grants a one-time gem reward stored in UserPrefs.
 */
using UnityEngine;

namespace Prime31
{
public class SocialManagerListener : MonoBehaviour
	{
	    public void BtnOnClick()
	    {
	        if (name.Equals("btn_Twitter"))
	        {
	            SingeltonBase<GameManager>.Instance.ChangeState(GameManager.SoundState.BUTTONCLICKSOUND);
	            // Music is muted only when sound is enabled, just before the app hands off to the
	            // browser.
	            if(UserPrefs.isSound)
	                SingeltonBase<SoundManager>.Instance.MuteMusic();
                Application.OpenURL("http://social.example/studio");
	        }
            else if(name.Equals("btnPostTweet"))
	        {
                GameObject.FindWithTag("TweetField").GetComponent<SocialManagerLocalize>().postTweet();
                // Sound is unmuted only when sound is enabled, which undoes the earlier mute once
                // the dialog closes.
                if (UserPrefs.isSound)
                    SingeltonBase<GameManager>.Instance.ChangeState(GameManager.SoundState.UNMUTESOUND);
                 SingeltonBase<GameManager>.Instance.ChangeState(GameManager.SoundState.BUTTONCLICKSOUND);
                 // The flag limits the reward to the first post per saved profile; Save then
                 // persists the new gem total and the flag together.
                 if (UserPrefs.gemAwardedOnTwitterShare==false)
                 {
                     UserPrefs.totalGems = UserPrefs.totalGems + Constants.TWITTER_SHARE_REWARD;
                     UserPrefs.gemAwardedOnTwitterShare = true;
                     UserPrefs.Save();
                 }
	        }
            else if (name.Equals("btnCancelTweet"))
            {
                GameObject.FindWithTag("TweetField").GetComponent<SocialManagerLocalize>().hideTwitterDialogue();
                if (UserPrefs.isSound)
                    SingeltonBase<GameManager>.Instance.ChangeState(GameManager.SoundState.UNMUTESOUND);
                SingeltonBase<GameManager>.Instance.ChangeState(GameManager.SoundState.BUTTONCLICKSOUND);
            }
	    }
	}
}
