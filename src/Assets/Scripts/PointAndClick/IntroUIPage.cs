/*
 * Runs the intro logo through three timed phases driven by the page's fade state: fade in, stay,
 * then fade out. After the fade out it switches the game state to INGAME. Each phase counts its
 * private timer down by delta. When the timer reaches zero, the phase sets the next state and
 * loads that state's timer.
 */
using UnityEngine;
using UnityEngine.UI;
using GarriVel;

namespace PointAndClick{

	public class IntroUIPage : GarriVel.Page {

        public Image Logo;

        public float FadeInTime = 2;
        private float _FadeInTime = 2;

        public float StayTime=3;
        private float _StayTime = 1;

        public float FadeOutTime = 2;
        private float _FadeOutTime = 2;

        protected override void aChange()
        {
            base.aChange();

            if (Logo)
            {
                Logo.color = Color.clear;

                _FadeInTime = FadeInTime;

             
            }
        }

       

        protected override void FadeInProcess(float delta)
        {
            base.FadeInProcess(delta);

            if (_FadeInTime > 0)
            {
                _FadeInTime -= delta;

              

                Color _color_ = Color.white;

                // Alpha is elapsed time over total time; for example, FadeInTime 2 with 1.5
                // remaining gives 0.25. A FadeInTime of 0 moves straight to STAY without dividing.
                _color_.a = (FadeInTime-_FadeInTime)/FadeInTime;

                if (Logo) {
                    Logo.color = _color_;
                }
                
            }
            else
            {
                MyFadeState = FADESTATE.STAY;

                _StayTime = StayTime;
            }
        }

        protected override void StayProcess(float delta)
        {
            base.StayProcess(delta);

            if (_StayTime > 0){
                _StayTime -= delta;
            }
            else{
                MyFadeState = FADESTATE.FADEOUT;

                _FadeOutTime = FadeOutTime;
            }
        }

        protected override void FadeOutProcess(float delta)
        {
            base.FadeOutProcess(delta);

            // Once this timer is spent, every further call sets the game state to INGAME again.
            if (_FadeOutTime > 0){
                _FadeOutTime -= delta;

                Color _color_ = Color.white;

                // Alpha is remaining time over total time; for example, 0.5 remaining out of 2
                // gives 0.25.
                _color_.a = (_FadeOutTime / FadeOutTime);

                if (Logo){
                    Logo.color = _color_;
                }
            }
            else{
                //게임시작

                GameManagerBasic.Get.MyGameState = GameManagerBasic.GAMESTATE.INGAME;
            }
        }

        protected override void aProcess(float delta)
        {
            base.aProcess(delta);

        }
    }
}
