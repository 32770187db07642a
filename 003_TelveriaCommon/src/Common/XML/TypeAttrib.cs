/*
 * Pairs one reflected type or method with an attribute instance found on it, as produced by the
 * ReflectionHelper list locators.
 */
using System;
using System.Reflection;

namespace Telveria.Common.XML {
	public class TypeAttrib<T> {
		public Type Type = null;
		public T Attribute = default(T);

		public override string ToString() {
			return "TypeAttrib: " + Attribute;
		}
	}

	public class MethodInfoAttrib<T> {
		public MethodInfo Method = null;
		public T Attribute = default(T);

		public override string ToString() {
			return "MethodInfoAbbrib: " + Attribute;
		}
	}
}
