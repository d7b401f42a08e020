/*
 * Wraps one sound effect in a single reusable instance, so each Sound plays at most one copy; Load
 * must come first, and volume is set to originVolume times Game1.seVolume on each play.
 */
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;

namespace Renvadex
{
	class Sound
	{
		public float originVolume = 1;
		SoundEffect soundEngine;
		SoundEffectInstance soundEngineInstance;
		bool isPlayReserve;

		public void Load(ContentManager c, string path)
		{
			soundEngine = c.Load<SoundEffect>(path);
			soundEngineInstance = soundEngine.CreateInstance();
		}

		public void Play()
		{
			soundEngineInstance.Volume = originVolume * Game1.seVolume;
			soundEngineInstance.Play();
		}

		public void Stop()
		{
			soundEngineInstance.Stop();
		}

		public void Pause()
		{
			soundEngineInstance.Pause();
		}

		public void Resume()
		{
			soundEngineInstance.Resume();
		}

		public float Pitch
		{
			get { return soundEngineInstance.Pitch; }
			set { soundEngineInstance.Pitch = value; }
		}

		public bool IsLoop
		{
			get { return soundEngineInstance.IsLooped; }
			set { soundEngineInstance.IsLooped = value; }
		}
		
		public bool isPlay()
		{
			// A paused instance counts as not playing.
			if(soundEngineInstance.State==SoundState.Playing)
			{
				return true;
			}
			
			return false;
		}
		
		public void PlayQuick()
		{
			soundEngineInstance.Volume = originVolume * Game1.seVolume;
			
			// A sound already playing is stopped and marked to restart; Update plays it again once
			// the instance reports Stopped, so Update must be called afterward for it to restart.
			if(isPlay())
			{
				soundEngineInstance.Stop();
				isPlayReserve = true;
			}
			else
			{
				soundEngineInstance.Play();
			}
		}
		
		public void Update()
		{
			if(soundEngineInstance.State==SoundState.Stopped && isPlayReserve)
			{
				soundEngineInstance.Play();
				isPlayReserve = false;
			}
		}
	}
}
