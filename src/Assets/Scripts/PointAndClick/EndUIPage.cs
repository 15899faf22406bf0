/*
 * Empty Page subclass; all of its behaviour comes from GarriVel.Page.
 */
using UnityEngine;
using GarriVel;

namespace PointAndClick{

	public class EndUIPage : GarriVel.Page {
		
	}
}
