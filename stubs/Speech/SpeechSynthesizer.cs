// Stand-in for System.Speech (Mono has none; speech is a device): one voice is listed, and what the program
// speaks is never heard.
using System;
using System.Collections.ObjectModel;

namespace System.Speech.Synthesis
{
    public class SpeechSynthesizer : IDisposable
    {
        static readonly ReadOnlyCollection<InstalledVoice> voices =
            new ReadOnlyCollection<InstalledVoice>(new[] { new InstalledVoice(new VoiceInfo("Stand-in Voice")) });

        public ReadOnlyCollection<InstalledVoice> GetInstalledVoices() => voices;

        public void SelectVoice(string name)
        {
        }

        public void SpeakAsync(string textToSpeak)
        {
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
