/*
 * Empty Page subclass; all of its behaviour is inherited from GarriVel.Page.
 */
using UnityEngine;
using UnityEngine.UI;
using GarriVel;

namespace PointAndClick{

	public class IntroPage : GarriVel.Page {
		
	}
}
