/*
 * Protobuf enum contracts for gradient settings, mesh kinds, modifier kinds and undo/redo actions.
 * Each is stored as its integer value, so the numbers, not the names, must stay fixed.
 */
using ProtoBuf;

namespace DataModel
{
	[ProtoContract]
	public enum GradientOrientation
	{
		[ProtoEnum]
		Vertical,
		[ProtoEnum]
		Horizontal,
	}

	[ProtoContract]
	public enum GradientType
	{
		[ProtoEnum]
		None,
		[ProtoEnum]
		Linear,
		[ProtoEnum]
		Radial,
	}

	[ProtoContract]
	public enum MeshType
	{
		/// <summary>
		/// Spline to Voxel take 0 to 3 by position, while the hero kinds are pinned from 100, so a
		/// kind inserted after Voxel gets 4 and no hero number changes.
		/// </summary>
		[ProtoEnum]
		Spline,
		[ProtoEnum]
		Polygon,
		[ProtoEnum]
		Gear,
		[ProtoEnum]
		Voxel,

		[ProtoEnum]
		HeroHair       = 100,
		[ProtoEnum]
		HeroEye        = 101,
		[ProtoEnum]
		HeroNose       = 102,
		[ProtoEnum]
		HeroMouth      = 103,
		[ProtoEnum]
		HeroEar        = 104,
		[ProtoEnum]
		HeroBeard      = 105,
		[ProtoEnum]
		HeroHead 	   = 106,
		[ProtoEnum]
		HeroCostume    = 107,
		[ProtoEnum]
		HeroBack 	   = 108,
		[ProtoEnum]
		HeroRightHand  = 109,
		[ProtoEnum]
		HeroBase 	   = 110,
		[ProtoEnum]
		HeroAura 	   = 111,
		[ProtoEnum]
		HeroPose 	   = 112,
		[ProtoEnum]
		HeroSkin       = 113,
	}

	[ProtoContract]
	public enum ModifierType
	{
		[ProtoEnum]
		None,
		[ProtoEnum]
		Intersect,
		[ProtoEnum]
		Subtract,
		[ProtoEnum]
		Bend,
		[ProtoEnum]
		Stretch,
		[ProtoEnum]
		Twist,
		[ProtoEnum]
		Spherify,
		[ProtoEnum]
		Melt,
		[ProtoEnum]
		SubtractOthers,
	}

	[ProtoContract]
	public enum UndoRedoType
	{
		/// <summary>
		/// Numbered by position from 0, so CompleteHeroChange is 21; inserting a member anywhere
		/// but the end renumbers every later one.
		/// </summary>
		[ProtoEnum]
		NoneType,
		[ProtoEnum]
		NewType,
		[ProtoEnum]
		DeleteType,
		[ProtoEnum]
		Move,
		[ProtoEnum]
		Scale,
		[ProtoEnum]
		Rotate,
		[ProtoEnum]
		ZChange,
		[ProtoEnum]
		ColorChange,
		[ProtoEnum]
		TextureChange,
		[ProtoEnum]
		TextChange,
		[ProtoEnum]
		ShapeChange,
		[ProtoEnum]
		OutlineThickness,
		[ProtoEnum]
		VideoChange,
		[ProtoEnum]
		Group,
		[ProtoEnum]
		Ungroup,
		[ProtoEnum]
		NewDrawnShape,
		[ProtoEnum]
		BooleanChange,
		[ProtoEnum]
		ChangeHeroPart,
		[ProtoEnum]
		ChangeHeroPresetColour,
		[ProtoEnum]
		ChangeHeroSkinColour,
		[ProtoEnum]
		ChangeHeroHairColour,
		[ProtoEnum]
		CompleteHeroChange,
	}
}
