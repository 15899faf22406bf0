/*
 * A serializable pair of an integer code and a text string.
 */
namespace GarriVel
{
	using System;
	using UnityEngine;
	using UnityEngine.UI;

	[Serializable]
	public class BasicTextSet
	{
		public int Code;
		public string Text;
	}
}
