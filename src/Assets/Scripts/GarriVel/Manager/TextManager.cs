/*
 * Builds an integer-code-to-string lookup from a TextTable asset and answers text requests by
 * code. Awake and E_Initialize both run Initialized, which also publishes this instance through
 * the static Get. GetText falls back to the code's own digits whenever no entry exists.
 */
using System.Collections.Generic;
using UnityEngine;

namespace GarriVel
{
    public class TextManager : MonoBehaviour
    {
        //static
        public static TextManager Get;

        public TextTable textTable;

        private Dictionary<int, string> _textTable;

        public void E_Initialize(bool edit = false) // Initialize
        {
            Initialized();

        }
        public void Initialized()
        {
            // Get is set even when no table is assigned, and each later call replaces it.
            Get = this;
            if (textTable!=null)
            {
                _textTable = new Dictionary<int, string>();
                for(int i = 0; i < textTable.BasicTextSet.Count; i++)
                {
                    // When codes repeat, the last entry wins: code 5 with "A" then "B" yields "B".
                    if(!_textTable.ContainsKey(textTable.BasicTextSet[i].Code))
                    {
                        _textTable.Add(textTable.BasicTextSet[i].Code, textTable.BasicTextSet[i].Text);
                    }
                    else
                    {
                        _textTable[textTable.BasicTextSet[i].Code] = textTable.BasicTextSet[i].Text;
                    }
                }
            }
        }

        public string GetText(int code)
        {
            // With no table loaded, every lookup returns the digits, so 42 gives "42".
            if(_textTable!=null)
            {
                if (_textTable.ContainsKey(code))
                {
                    return _textTable[code];
                }
                else
                {
                    return code.ToString();
                }
            }
            else
            {
                return code.ToString();
            }
        }

        private void Awake()
        {
            Initialized();
        }





    }
}
