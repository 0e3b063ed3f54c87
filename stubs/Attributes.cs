// Stands in for UnityEngine's inspector attributes (HideInInspector, SerializeField, Header, Tooltip).
using System;

namespace UnityEngine
{
	public sealed class HideInInspector : Attribute { }
	public sealed class SerializeField : Attribute { }
	public class HeaderAttribute : Attribute { public HeaderAttribute(string header) { } }
	public class TooltipAttribute : Attribute { public TooltipAttribute(string tooltip) { } }
}
