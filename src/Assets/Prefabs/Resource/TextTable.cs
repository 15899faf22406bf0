/*
 * Holds the list of coded text entries that TextManager loads at startup.
 */
using System.Collections.Generic;
using UnityEngine;

namespace GarriVel
{
    [CreateAssetMenu(fileName = "TextTable", menuName = "ScriptableObject/TextTable")]
    public class TextTable : ScriptableObject
    {
        public List<BasicTextSet> BasicTextSet;
    }
}
