// Stand-in for GXPEngine's sound (there is no sound device here): silent, it checks the file
// and prints a line for each sound played and each change of a channel's state.
using System;
using System.IO;

namespace GXPEngine
{
    public class Sound
    {
        readonly string filename;

        public Sound(string filename, bool looping = false, bool streaming = false)
        {
            if (!File.Exists(filename)) throw new FileNotFoundException("Sound file not found: " + filename, filename);
            this.filename = filename;
        }

        public SoundChannel Play(bool paused = false, uint channelId = 0, float volume = 1, float pan = 0)
        {
            Console.WriteLine("Sound: play " + filename + (paused ? ", paused" : ""));
            return new SoundChannel(filename, paused);
        }
    }

    public class SoundChannel
    {
        readonly string filename;
        bool paused;

        internal SoundChannel(string filename, bool paused)
        {
            this.filename = filename;
            this.paused = paused;
        }

        public bool IsPaused
        {
            get { return paused; }
            set
            {
                if (value != paused) Console.WriteLine("Sound: " + filename + (value ? " paused" : " resumed"));
                paused = value;
            }
        }
    }
}
