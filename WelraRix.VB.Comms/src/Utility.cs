using System;
using System.Runtime.InteropServices;
using Microsoft.VisualBasic;
using Microsoft.VisualBasic.CompilerServices;
using WelraRix.VB.Comms.My;

namespace WelraRix.VB.Comms
{ 
    [
        Guid(ClassId),
        ClassInterface( ClassInterfaceType.None ),
        ComClass(ClassId, InterfaceId, EventsId)
    ]
    public class Utility : Utility._Utility {
        public Utility() {
        }

        public const string ClassId = "cd83fd12-715f-43f4-aed4-e539351e7d92";
        public const string InterfaceId = "5d14a543-3a3e-49d7-a823-89a883bfcba3";
        public const string EventsId = "842ad6a1-9c79-432b-af0a-a1c3dd68fc96";

        public float StringMatch(string Search, string MatchTo) {
            int i;
            int j;
            var matchToWords = Strings.Split(MatchTo, " ", -1, CompareMethod.Binary);
            var searchWords = Strings.Split(Search, " ", -1, CompareMethod.Binary);
            float vScore = -1;

            for (i = 0; i <= matchToWords.Length - 1; i++) {
                for (j = 0; j <= searchWords.Length - 1; j++) {
                    // try all permutations in a pretty weak attempt to match the two strings
                    string s1 = matchToWords[i];
                    string s2 = searchWords[j];

                    // will restrict matching to words less than 5 positions apart
                    int vWordDistance = Math.Abs(i - j);

                    if (vWordDistance < 5) {
                        // the closer the words the more weight they have
                        float vMOD = (float) ((5 - vWordDistance) / 5d);
                        var vWeight = WordMatch(s1, s2) * vMOD;
                        if (vScore < 0.0) {
                            vScore = vWeight;
                        }
                        else {
                            vScore = (vScore + vWeight) / 2;
                        }

                        // since words are in the right position as well as totally matched then we can bail out of the rest of the logic
                        if (vWeight == 1.0 & vWordDistance == 0) {
                            break;
                        }

                    }

                }
            }

            if (vScore < 0) {
                vScore = 0.0F;
            }

            return vScore;
        }
        private float WordMatch(string Word1, string Word2) {
            // returns a float betw 0 and 1 indicating how close the words are to each other
            string s1 = Word1.Trim().ToLower();
            string s2 = Word2.Trim().ToLower();
            int vWIndex;
            float vAvWLen;
            // length will be the minimum of the lengths of the two strings

            int mWordLen = Math.Min(s1.Length, s2.Length);

            // find how many chars are common to both strings

            for (vWIndex = 0; vWIndex <= mWordLen; vWIndex++) {
                if (Strings.InStr(s1, Strings.Mid(s2, 1, vWIndex), CompareMethod.Text)!=1) {
                    break;
                }
            }

            vAvWLen = (Word1.Length + Word2.Length) / 2f;

            return (vWIndex-1)/vAvWLen;

        }

        public string get_AppValue(string Key) {
            return Conversions.ToString(MySettingsProperty.Settings[Key]);
        }
        public void set_AppValue(string Key, String value) {
            MySettingsProperty.Settings[Key] = value;
            MySettingsProperty.Settings.Save();
        }


        public string EncryptOld(string stringToEncrypt, string key) {
           return Crypto.Encrypt(stringToEncrypt, key);
        }
        public string  Encrypt(string stringToEncrypt) {
            return Crypto.Encrypt(stringToEncrypt,"ENCRYPTION_KEY_PLACEHOLDER");
        }
        public string  Decrypt(string stringToDecrypt) {
            return Crypto.Decrypt(stringToDecrypt,"ENCRYPTION_KEY_PLACEHOLDER");
        }
        [
            Guid(InterfaceId),
            ComVisible(true)]
        public interface _Utility {
            [DispId(1)]
            float StringMatch(string Search, string MatchTo);

            [DispId(3)]
            string EncryptOld(string stringToEncrypt, string key);
            [DispId(4)]
            string Encrypt(string stringToEncrypt);
            [DispId(5)]
            string Decrypt(string stringToDecrypt);
        }
    }
}
