/*
 * The effect for each UI anim item comes from the shared ResourceCache and is attached to that
 * item's transform.
 */
using MfUnity.UI.UIAnim;

namespace Code.UI {
public class UIAnim : MfUnity.UI.UIAnim.UIAnim {
	protected override void CreateEffectForUIAndAttachToParent(UIAnimItem obj) {
		ResourceCache.Inst.CreateEffectAndAttachToParent(obj.UIEffectName, obj.AnimTransform, true);
	}
}
}
