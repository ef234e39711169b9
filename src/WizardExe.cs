/*
 * Enemy with a pacifist effect wrapping a WizardExeEvent created with this enemy, plus its name
 * and sprite.
 */
using UnityEngine;

public class WizardExe : EnemyBase {
    
    // -------------------------------------------------------------------------

    public WizardExe(int _level) : base(_level) {

        name = textManager.GetText("EnemyName_WizardEXE");
        spriteNumber = 8192;

        Effects.AddEffectInstance(typeof(PacifistEffect), new PacifistEffect(effects, new WizardExeEvent(this)));

    }
}
