/*
 * Empty Page subclass; all of its behaviour is inherited from GarriVel.Page.
 */
using UnityEngine;
using GarriVel;

namespace PointAndClick{
    public class InGamePage : GarriVel.Page
    {
        
    } 
}
