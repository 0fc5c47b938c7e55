// Stand-in for System.Speech (Mono has none; speech is a device): one voice is listed, and what the program
// speaks is only kept in SpokenTexts, never heard.
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;

namespace System.Speech.Synthesis
{
    public class SpeechSynthesizer : IDisposable
    {
        static readonly ReadOnlyCollection<InstalledVoice> voices =
            new ReadOnlyCollection<InstalledVoice>(new[] { new InstalledVoice(new VoiceInfo("Stand-in Voice")) });
        readonly List<string> spoken = new List<string>();

        /// <summary>Name of the voice last selected (null before).</summary>
        public string SelectedVoiceName { get; private set; }

        /// <summary>Texts given to SpeakAsync, in order.</summary>
        public IReadOnlyList<string> SpokenTexts => spoken.AsReadOnly();

        public ReadOnlyCollection<InstalledVoice> GetInstalledVoices() => voices;

        public void SelectVoice(string name)
        {
            SelectedVoiceName = name;
        }

        public void SpeakAsync(string textToSpeak)
        {
            spoken.Add(textToSpeak);
        }

        public void Dispose()
        {
        }
    }

    public class InstalledVoice
    {
        internal InstalledVoice(VoiceInfo voiceInfo)
        {
            VoiceInfo = voiceInfo;
        }

        public VoiceInfo VoiceInfo { get; }
    }

    public class VoiceInfo
    {
        internal VoiceInfo(string name)
        {
            Name = name;
        }

        public string Name { get; }
    }
}

// The program names these namespaces in using lines only; a namespace exists for the compiler only through a type in it.
namespace System.Speech.Recognition
{
    internal static class NamespaceMarker
    {
    }
}

namespace System.Speech.AudioFormat
{
    internal static class NamespaceMarker
    {
    }
}
