// Stands in for UnityEngine's inspector attributes (HideInInspector, SerializeField, Header, Tooltip).
using System;

namespace UnityEngine
{
	public sealed class HideInInspector : Attribute { }
	public sealed class SerializeField : Attribute { }
	public class HeaderAttribute : Attribute { public readonly string header; public HeaderAttribute(string header) { this.header = header; } }
	public class TooltipAttribute : Attribute { public readonly string tooltip; public TooltipAttribute(string tooltip) { this.tooltip = tooltip; } }
}
