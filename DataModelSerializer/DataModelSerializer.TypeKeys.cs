/*
 * Saves and loads every data-model type through one numeric key per type, where the key is that
 * type's position in the knownTypes array. Serialize and Deserialize each switch on the key and
 * pass the value to a typed Write or Read overload. Enum types take a different path when loading:
 * a small helper for each one turns a null starting value into the enum's default before reading.
 * The array and both switches must list the same types in the same order.
 */
using DataModel;
using ProtoBuf;
using System;

public sealed partial class DataModelSerializer : ProtoBuf.Meta.TypeModel
{
    /// <summary>
    /// knownTypes[i] is the type for case i in both switches, so typeof(object) is key 0 and
    /// DataColorReplacement is key 29. A new type must be appended here and given a case with the
    /// same number in Serialize and Deserialize. Inserting or reordering entries would shift every
    /// later key and send data to the wrong routine.
    /// </summary>
    public DataModelSerializer()
    {
        knownTypes = new Type[] { typeof(object), typeof(DataModel.DataModelCurve3), typeof(DataModel.DataModelDoodle), typeof(DataModel.DataModelCharacter), typeof(DataModel.DataModelShapeBase), typeof(DataModel.DataModelShapeBaseList), typeof(DataModel.DataKeyframe), typeof(DataModel.SerializableColor), typeof(DataModel.DataModelDesign), typeof(DataModel.DataModelMeshBase), typeof(DataModel.DataModelMeshMetadata), typeof(DataModel.DataModelTextureMetadata), typeof(DataModel.DataModelVideoMetadata), typeof(DataModel.DataModelGroupBase), typeof(DataModel.DataModelSwatch), typeof(DataModel.DataModelTag), typeof(DataModel.SerializableVector3), typeof(DataModel.GradientType), typeof(DataModel.GradientOrientation), typeof(DataModel.ModifierType), typeof(DataModel.DataModelUndoHistory), typeof(DataModel.SerializableMatrix), typeof(DataModel.DataModelCamera), typeof(DataModel.DataModelHero), typeof(DataModel.SerializableVector2), typeof(DataModel.MeshType), typeof(DataModel.DataModelUndoRedoState), typeof(DataModel.UndoRedoType), typeof(DataModel.DataHeroPartSetup), typeof(DataModel.DataColorReplacement) };
    }

    /// <summary>
    /// Casts value to the type at position num in knownTypes and calls the matching Write overload.
    /// If value is not of that type, the cast throws InvalidCastException before anything is
    /// written.
    /// </summary>
    protected override void Serialize(int num, object value, ProtoWriter writer)
    {
        switch (num)
        {
            // Keys outside 0–29 return without writing anything and without an error.
            default: return;
            // Key 0 is typeof(object), so value goes to the untyped Write overload with no cast.
            case 0: Write(value, writer); return;
            case 1: Write((DataModel.DataModelCurve3)value, writer); return;
            case 2: Write((DataModel.DataModelDoodle)value, writer); return;
            case 3: Write((DataModel.DataModelCharacter)value, writer); return;
            case 4: Write((DataModel.DataModelShapeBase)value, writer); return;
            case 5: Write((DataModel.DataModelShapeBaseList)value, writer); return;
            case 6: Write((DataModel.DataKeyframe)value, writer); return;
            case 7: Write((DataModel.SerializableColor)value, writer); return;
            case 8: Write((DataModel.DataModelDesign)value, writer); return;
            case 9: Write((DataModel.DataModelMeshBase)value, writer); return;
            case 10: Write((DataModel.DataModelMeshMetadata)value, writer); return;
            case 11: Write((DataModel.DataModelTextureMetadata)value, writer); return;
            case 12: Write((DataModel.DataModelVideoMetadata)value, writer); return;
            case 13: Write((DataModel.DataModelGroupBase)value, writer); return;
            case 14: Write((DataModel.DataModelSwatch)value, writer); return;
            case 15: Write((DataModel.DataModelTag)value, writer); return;
            case 16: Write((DataModel.SerializableVector3)value, writer); return;
            // Keys 17–19, 25 and 27 unbox value to an enum, so value must be a boxed instance of
            // that exact enum type.
            case 17: Write((DataModel.GradientType)value, writer); return;
            case 18: Write((DataModel.GradientOrientation)value, writer); return;
            case 19: Write((DataModel.ModifierType)value, writer); return;
            case 20: Write((DataModel.DataModelUndoHistory)value, writer); return;
            case 21: Write((DataModel.SerializableMatrix)value, writer); return;
            case 22: Write((DataModel.DataModelCamera)value, writer); return;
            case 23: Write((DataModel.DataModelHero)value, writer); return;
            case 24: Write((DataModel.SerializableVector2)value, writer); return;
            case 25: Write((DataModel.MeshType)value, writer); return;
            case 26: Write((DataModel.DataModelUndoRedoState)value, writer); return;
            case 27: Write((DataModel.UndoRedoType)value, writer); return;
            case 28: Write((DataModel.DataHeroPartSetup)value, writer); return;
            case 29: Write((DataModel.DataColorReplacement)value, writer); return;
        }
    }
    /// <summary>
    /// value is the object to fill, or null, and the result is whatever the typed Read returns.
    /// Keys outside 0–29 return null without touching the reader.
    /// </summary>
    protected override object Deserialize(int num, object value, ProtoReader reader)
    {
        switch (num)
        {
            // An unknown key yields null, so callers cannot tell it apart from an empty result.
            default: return null;
            case 0: return Read(value, reader);
            case 1: return Read((DataModel.DataModelCurve3)value, reader);
            case 2: return Read((DataModel.DataModelDoodle)value, reader);
            case 3: return Read((DataModel.DataModelCharacter)value, reader);
            case 4: return Read((DataModel.DataModelShapeBase)value, reader);
            case 5: return Read((DataModel.DataModelShapeBaseList)value, reader);
            case 6: return Read((DataModel.DataKeyframe)value, reader);
            case 7: return Read((DataModel.SerializableColor)value, reader);
            case 8: return Read((DataModel.DataModelDesign)value, reader);
            case 9: return Read((DataModel.DataModelMeshBase)value, reader);
            case 10: return Read((DataModel.DataModelMeshMetadata)value, reader);
            case 11: return Read((DataModel.DataModelTextureMetadata)value, reader);
            case 12: return Read((DataModel.DataModelVideoMetadata)value, reader);
            case 13: return Read((DataModel.DataModelGroupBase)value, reader);
            case 14: return Read((DataModel.DataModelSwatch)value, reader);
            case 15: return Read((DataModel.DataModelTag)value, reader);
            case 16: return Read((DataModel.SerializableVector3)value, reader);
            // Enum keys go through the Read helpers because value may be null when there is nothing
            // to fill, and unboxing null to an enum would throw NullReferenceException.
            case 17: return ReadGradientType(value, reader);
            case 18: return ReadGradientOrientation(value, reader);
            case 19: return ReadModifierType(value, reader);
            case 20: return Read((DataModel.DataModelUndoHistory)value, reader);
            case 21: return Read((DataModel.SerializableMatrix)value, reader);
            case 22: return Read((DataModel.DataModelCamera)value, reader);
            case 23: return Read((DataModel.DataModelHero)value, reader);
            case 24: return Read((DataModel.SerializableVector2)value, reader);
            case 25: return ReadMeshType(value, reader);
            case 26: return Read((DataModel.DataModelUndoRedoState)value, reader);
            case 27: return ReadUndoRedoType(value, reader);
            case 28: return Read((DataModel.DataHeroPartSetup)value, reader);
            // Key 29 is the last entry in knownTypes, so the largest case in each switch must
            // match the array's length minus one.
            case 29: return Read((DataModel.DataColorReplacement)value, reader);
        }
    }
    /// <summary>
    /// A non-null value is unboxed and passed as the starting value. For null,
    /// default(GradientType) is passed instead, which is the enum's zero value. For example, a call
    /// with key 17 and value null reads starting from that zero value.
    /// </summary>
    internal static object ReadGradientType(object value, ProtoReader reader) { if(value != null) return Read((DataModel.GradientType)value, reader); else return Read(default(DataModel.GradientType), reader); }
    internal static object ReadGradientOrientation(object value, ProtoReader reader) { if(value != null) return Read((DataModel.GradientOrientation)value, reader); else return Read(default(DataModel.GradientOrientation), reader); }
    internal static object ReadModifierType(object value, ProtoReader reader) { if(value != null) return Read((DataModel.ModifierType)value, reader); else return Read(default(DataModel.ModifierType), reader); }
    /// <summary>
    /// Follows the same null-to-default rule as ReadGradientType, for MeshType at key 25.
    /// </summary>
    internal static object ReadMeshType(object value, ProtoReader reader) { if(value != null) return Read((DataModel.MeshType)value, reader); else return Read(default(DataModel.MeshType), reader); }
    /// <summary>
    /// Follows the same pattern for UndoRedoType at key 27. Each enum helper must use the same enum
    /// that knownTypes lists at its key.
    /// </summary>
    internal static object ReadUndoRedoType(object value, ProtoReader reader) { if(value != null) return Read((DataModel.UndoRedoType)value, reader); else return Read(default(DataModel.UndoRedoType), reader); }
}
