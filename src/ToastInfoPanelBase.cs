/*
 * Child toast whose Action does nothing, so acting on it never advances children.
 */
using UnityEngine;

public class ToastInfoPanelBase : ToastPanelBase {

	public override void Action() {
	}
}
