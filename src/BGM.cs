/*
 * Plays one looping background track at a time through MediaPlayer, chosen by number from a table
 * filled in Load; Play skips a number that is already on.
 */
using Microsoft.Xna.Framework.Media;
using Microsoft.Xna.Framework.Content;

namespace Renvadex
{
	class Bgm
	{
		// 255 is no song, so the first Play call always starts one.
		byte playingNum = 255;
		
		private float originVolume = 0.8f;
		public float nowVolume = 1;
		
		Song[] bgmstage;
	
		public void Load(ContentManager content)
		{
			bgmstage = new Song[31];
			
			for(int i=0; i<bgmstage.Length; i++)
			{
				// Only stage0 to stage7 and stage20 to stage30 are loaded; slots 8 to 19 stay
				// null.
				if(i<=7 || i>=20)
				{
					bgmstage[i] = content.Load<Song>("sound/bgm/stage" + i);
				}
			}
			
			MediaPlayer.IsRepeating = true;
			MediaPlayer.Volume = 0.8f;
		}
		
		public void Play(byte num)
		{
			if(playingNum!=num)
			{
				// E.g. originVolume 0.8 times nowVolume 0.5 gives volume 0.4.
				MediaPlayer.Volume = originVolume * nowVolume;
				MediaPlayer.Play(bgmstage[num]);
				playingNum = num;
			}
		}
		
		public void Mute(bool IsPauseMode)
		{
			MediaPlayer.IsMuted = IsPauseMode;
		}
		
		public void Stop()
		{
			MediaPlayer.Stop();
			playingNum = 255;
		}
		
		public void Pause()
		{
			MediaPlayer.Pause();
			// Clearing the number means a Play of this same track after Pause starts it over.
			playingNum = 255;
		}
		
		public void Resume()
		{
			MediaPlayer.Resume();
		}
	}
}
