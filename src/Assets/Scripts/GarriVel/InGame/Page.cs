/*
 * Base for a page's content or UI object. While ACTIVATE, each Process tick goes to the fade-in,
 * stay or fade-out hook picked by MyFadeState. The hooks are empty for subclasses to fill.
 * PageManger sets PageManger to itself when it instantiates the page.
 */
namespace GarriVel
{
    using UnityEngine;
    using UnityEngine.UI;
    public class Page : Statemachine
    {
        public PageManger PageManger;
        public enum FADESTATE
        {
            FADEIN, STAY, FADEOUT
        }
        /// <summary>
        /// Defaults to FADEIN, the first enum value.
        /// </summary>
        protected FADESTATE MyFadeState;
        protected virtual void FadeInProcess(float delta)
        {

        }
        protected virtual void StayProcess(float delta)
        {

        }
        protected virtual void FadeOutProcess(float delta)
        {

        }
        protected override void aProcess(float delta)
        {
            base.aProcess(delta);
            switch (MyFadeState)
            {
                case FADESTATE.FADEIN:
                    FadeInProcess(delta);
                    break;
                case FADESTATE.STAY:
                    StayProcess(delta);
                    break;
                case FADESTATE.FADEOUT:
                    FadeOutProcess(delta);
                    break;
            }
        }
    }
}
