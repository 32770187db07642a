/*
 * Tags an entity class with its Entity value; AscentDALEntry.UpdateStaticList scans for this
 * attribute and maps the value to the class, and Inherited=true lets subclasses of a tagged class
 * report it too.
 */
using System;

namespace Telveria.OPCClient.AscentDAL{
	/// <summary>
	/// Correponding class type to entity Entity.Exxxxxx
	/// </summary>
	[AttributeUsage(AttributeTargets.Class, AllowMultiple=false, Inherited=true)]
	public class EntityTypeAttribute : Attribute
	{
		public Entity EntityType;
		public EntityTypeAttribute(Entity type)
		{
            EntityType = type;			
		}
		public override string ToString()
		{
            return "EntityTypeAttribute: " + EntityType;
		}
	}
}
