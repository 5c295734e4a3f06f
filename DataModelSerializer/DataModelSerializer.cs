/*
 * Encodes and decodes DataModelDoodle, DataModelCurve3 and DataModelCharacter objects in the
 * protocol buffers wire format, using protobuf-net's ProtoWriter and ProtoReader through static
 * Write and Read overloads chosen by parameter type. A doodle holds a scene string and
 * DataModelCurve3 sub-messages. Each curve, and each character, holds SerializableVector3
 * sub-messages, so writing and reading recurse from one overload into the next. Every nested
 * message is framed by a StartSubItem and EndSubItem pair. Writers omit default scalars and null
 * references. Readers create the target object on the first field, skip unknown field numbers and
 * append repeated fields to any arrays the object already holds.
 */
using System;
using System.Collections.Generic;

using ProtoBuf;
using ProtoBuf.Meta;

using DataModel;

public sealed partial class DataModelSerializer : TypeModel
{
    private readonly System.Type[] knownTypes;

    /// <summary>
    /// Handles a plain object. It accepts only an exact System.Object and throws through
    /// ThrowUnexpectedSubtype for any derived runtime type. It writes no fields, so such a value
    /// becomes an empty message. The value must not be null, since GetType is called on it.
    /// </summary>
    private static void Write(object value, ProtoBuf.ProtoWriter writer)
    {
        if ((object)value.GetType() != (object)typeof(object))
        {
            ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(object), value.GetType());
        }
    }
    /// <summary>
    /// Reads a message into a plain object by skipping every field, since object has nothing to
    /// fill. The instance is made on the first field header, or after the loop when the message is
    /// empty, and NoteObject hands it to the reader. A null input therefore still returns a new
    /// object.
    /// </summary>
    private static object Read(object value, ProtoBuf.ProtoReader reader)
    {
        int field;
        while ((field = reader.ReadFieldHeader()) > 0)
        {
            if (value == null)
            {
                object instance = new object();
                ProtoBuf.ProtoReader.NoteObject(instance, reader);
                value = instance;
            }
            reader.SkipField();
        }
        if (value == null)
        {
            object instance = new object();
            ProtoBuf.ProtoReader.NoteObject(instance, reader);
            value = instance;
        }
        return value;
    }

    /// <summary>
    /// Writes the scalars as fields 1 to 3, then the three arrays as repeated fields 4, 5 and 6, in
    /// that order. A subclass instance is rejected by ThrowUnexpectedSubtype rather than written as
    /// the base type. The value must be non-null, because GetType is called on it first.
    /// </summary>
    private static void Write(DataModelCurve3 value, ProtoBuf.ProtoWriter writer)
    {
        if ((object)value.GetType() != (object)typeof(DataModelCurve3))
        {
            ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(DataModelCurve3), value.GetType());
        }
        int lengthSamples = value.lengthSamples;
        
        // Zero is not written. On read, a missing field 1 leaves whatever value a new
        // DataModelCurve3 starts with, so 0 round-trips only if that starting value is 0.
        if (lengthSamples != 0)
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
            ProtoBuf.ProtoWriter.WriteInt32(lengthSamples, writer);
        }
        bool isLoop = value.isLoop;
        // Only true is written; false is left out like the other defaults.
        if (isLoop)
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
            ProtoBuf.ProtoWriter.WriteBoolean(isLoop, writer);
        }
        float tension = value.tension;
        // Float equality is used here, so both 0f and -0f are skipped. NaN compares unequal to
        // zero and is therefore written as a Fixed32 field.
        if (tension != 0f)
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(3, WireType.Fixed32, writer);
            ProtoBuf.ProtoWriter.WriteSingle(tension, writer);
        }

        SerializableVector3[] points = value.points;
        // Each non-null point becomes its own length-prefixed field 4 entry, and null entries are
        // dropped. For example, {p0, null, p1} reads back as two points, and every later index
        // shifts down by one.
        if (points != null)
        {
            foreach(SerializableVector3 point in points)
            {
                if (point != null)
                {
                    ProtoBuf.ProtoWriter.WriteFieldHeader(4, WireType.String, writer);
                    // The token returned by StartSubItem must be passed back to EndSubItem to
                    // close the same nested item. This framing lets the reader bound the point
                    // with its own StartSubItem.
                    SubItemToken token = ProtoBuf.ProtoWriter.StartSubItem(point, writer);
                    Write(point, writer);
                    ProtoBuf.ProtoWriter.EndSubItem(token, writer);
                }
            }
        }

        float[] sizes = value.sizes;
        
        if (sizes != null)
        {
            // Sizes are written unpacked: one field 5 header plus a 4-byte float per element, so
            // three sizes cost three headers. No element is skipped, because a float can't be
            // null.
            foreach (float size in sizes)
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(5, WireType.Fixed32, writer);
                ProtoBuf.ProtoWriter.WriteSingle(size, writer);    
            }
        }

        // Normals follow the same per-element rule as points, under field 6.
        SerializableVector3[] normals = value.normals;
        if (normals != null)
        {
            foreach(SerializableVector3 normal in normals)
            {
                if (normal != null)
                {
                    ProtoBuf.ProtoWriter.WriteFieldHeader(6, WireType.String, writer);
                    SubItemToken token = ProtoBuf.ProtoWriter.StartSubItem(normal, writer);
                    Write(normal, writer);
                    ProtoBuf.ProtoWriter.EndSubItem(token, writer);
                }
            }
        }
    }
    /// <summary>
    /// Fills a curve from a message and dispatches each field header through nested number checks,
    /// so fields may arrive in any order. Scalar fields overwrite the current value, while fields
    /// 4, 5 and 6 append to the existing arrays. Passing a non-null value merges into it. Passing
    /// null creates an instance when the first field arrives, or at the end if none does.
    /// </summary>
    private static DataModelCurve3 Read(DataModelCurve3 value, ProtoBuf.ProtoReader reader)
    {
        int field;
        // ReadFieldHeader yields a positive field number for each field, and zero or less once the
        // message or the enclosing sub-item ends.
        while ((field = reader.ReadFieldHeader()) > 0)
        {
            if (field != 1)
            {
                if (field != 2)
                {
                    if (field != 3)
                    {
                        SerializableVector3[] existing;
                        List<SerializableVector3> list;
                        
                        if (field != 4)
                        {
                            if (field != 5)
                            {
                                if (field != 6)
                                {
                                    // Field numbers other than 1 to 6 are skipped, so a message
                                    // with extra fields still decodes. The instance is still
                                    // created here so the result is not null.
                                    if (value == null)
                                    {
                                        DataModelCurve3 instance = new DataModelCurve3();
                                        ProtoBuf.ProtoReader.NoteObject(instance, reader);
                                        value = instance;
                                    }
                                    reader.SkipField();
                                }
                                else
                                {
                                    if (value == null)
                                    {
                                        DataModelCurve3 instance = new DataModelCurve3();
                                        ProtoBuf.ProtoReader.NoteObject(instance, reader);
                                        value = instance;
                                    }
                                    DataModelCurve3 curve = value;
                                    existing = curve.normals;
                                    list = new List<SerializableVector3>();
                                    // TryReadFieldHeader consumes the next header only when it
                                    // carries this same field number, so the do-while gathers one
                                    // consecutive run of normals. A run interrupted by another
                                    // field is read in a later pass and appended after the first.
                                    int fieldNumber = reader.FieldNumber;
                                    do
                                    {
                                        SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(reader);
                                        SerializableVector3 item = DataModelSerializer.Read((SerializableVector3)null, reader);
                                        ProtoBuf.ProtoReader.EndSubItem(token, reader);
                                        list.Add(item);
                                    }
                                    while (reader.TryReadFieldHeader(fieldNumber));
                                    int existingLength;
                                    if (existing == null)
                                    {
                                        existingLength = 0;
                                    }
                                    else
                                    {
                                        existingLength = existing.Length;
                                    }
                                    // The array is rebuilt at full size rather than grown in
                                    // place. With 2 existing normals and 3 newly read, it has 5
                                    // slots: the old ones at indices 0 and 1, the new ones at 2
                                    // through 4.
                                    SerializableVector3[] normals = new SerializableVector3[existingLength + list.Count];
                                    if (existingLength != 0)
                                    {
                                        existing.CopyTo(normals, 0);
                                    }
                                    list.CopyTo(normals, existingLength);
                                    if (normals != null)
                                    {
                                        curve.normals = normals;
                                    }
                                }
                            }
                            else
                            {
                                if (value == null)
                                {
                                    DataModelCurve3 instance = new DataModelCurve3();
                                    ProtoBuf.ProtoReader.NoteObject(instance, reader);
                                    value = instance;
                                }
                                DataModelCurve3 curve = value;
                                float[] existingSizes = curve.sizes;
                                List<float> values = new List<float>();
                                // Field 5 is accepted in both encodings. Any wire type other than
                                // String means unpacked floats, read one per header.
                                // WireType.String means a packed block of floats, read until
                                // HasSubValue finds no more Fixed32 values. The writer above
                                // produces only the unpacked form.
                                if (reader.WireType != WireType.String)
                                {
                                    int fieldNumber = reader.FieldNumber;
                                    do
                                    {   
                                        values.Add(reader.ReadSingle());
                                    }
                                    while (reader.TryReadFieldHeader(fieldNumber));
                                }
                                else
                                {
                                    SubItemToken subItemToken = ProtoBuf.ProtoReader.StartSubItem(reader);
                                    while (ProtoBuf.ProtoReader.HasSubValue(WireType.Fixed32, reader))
                                    {
                                        values.Add(reader.ReadSingle());
                                    }
                                    ProtoBuf.ProtoReader.EndSubItem(subItemToken, reader);
                                }
                                int existingLength;
                                if (existingSizes == null)
                                {
                                    existingLength = 0;
                                }
                                else
                                {
                                    existingLength = existingSizes.Length;
                                }
                                // The same append as for normals: 1 existing size plus 4 read
                                // gives a 5-element array with the old value first.
                                float[] sizes = new float[existingLength + values.Count];
                                if (existingLength != 0)
                                {
                                    existingSizes.CopyTo(sizes, 0);
                                }
                                values.CopyTo(sizes, existingLength);
                                if (sizes != null)
                                {
                                    curve.sizes = sizes;
                                }
                            }
                        }
                        else
                        {
                            if (value == null)
                            {
                                DataModelCurve3 instance = new DataModelCurve3();
                                ProtoBuf.ProtoReader.NoteObject(instance, reader);
                                value = instance;
                            }
                            DataModelCurve3 curve = value;
                            // Points use the normals pattern under field 4, merging into
                            // curve.points.
                            existing = curve.points;
                            list = new List<SerializableVector3>();
                            int fieldNumber = reader.FieldNumber;
                            do
                            {
                                SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(reader);
                                SerializableVector3 item = DataModelSerializer.Read((SerializableVector3)null, reader);
                                ProtoBuf.ProtoReader.EndSubItem(token, reader);
                                list.Add(item);
                            }
                            while (reader.TryReadFieldHeader(fieldNumber));
                            int existingLength;
                            if (existing == null)
                            {
                                existingLength = 0;
                            }
                            else
                            {
                                existingLength = existing.Length;
                            }
                            SerializableVector3[] points = new SerializableVector3[existingLength + list.Count];
                            if (existingLength != 0)
                            {
                                existing.CopyTo(points, 0);
                            }
                            list.CopyTo(points, existingLength);
                            if (points != null)
                            {
                                curve.points = points;
                            }
                        }
                    }
                    else
                    {
                        if (value == null)
                        {
                            DataModelCurve3 instance = new DataModelCurve3();
                            ProtoBuf.ProtoReader.NoteObject(instance, reader);
                            value = instance;
                        }
                        // A repeated field 3 replaces the earlier value, so the last tension read
                        // wins.
                        value.tension = reader.ReadSingle();
                    }
                }
                else
                {
                    if (value == null)
                    {
                        DataModelCurve3 instance = new DataModelCurve3();
                        ProtoBuf.ProtoReader.NoteObject(instance, reader);
                        value = instance;
                    }
                    // A repeated field 2 likewise keeps only the last flag read.
                    value.isLoop = reader.ReadBoolean();
                }
            }
            else
            {
                if (value == null)
                {
                    DataModelCurve3 instance = new DataModelCurve3();
                    ProtoBuf.ProtoReader.NoteObject(instance, reader);
                    value = instance;
                }
                // A repeated field 1 likewise keeps only the last value read.
                value.lengthSamples = reader.ReadInt32();
            }
        }
        // An empty message still yields a new instance registered through NoteObject, so a null
        // input never produces a null result.
        if (value == null)
        {
            DataModelCurve3 instance = new DataModelCurve3();
            ProtoBuf.ProtoReader.NoteObject(instance, reader);
            value = instance;
        }
        return value;
    }

    /// <summary>
    /// Writes the scene as field 1 whenever it is not null, then each non-null curve as a
    /// length-prefixed field 2 sub-message through the DataModelCurve3 overload. An empty scene
    /// string is still written, since only null is omitted. The value must be non-null, because
    /// GetType is called on it.
    /// </summary>
    private static void Write(DataModelDoodle value, ProtoBuf.ProtoWriter writer)
    {
        if ((object)value.GetType() != (object)typeof(DataModelDoodle))
        {
            ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(DataModelDoodle), value.GetType());
        }
        string scene = value.scene;
        if (scene != null)
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(1, WireType.String, writer);
            ProtoBuf.ProtoWriter.WriteString(scene, writer);
        }
        DataModelCurve3[] curves = value.curves;
        if (curves != null)
        {
            foreach (DataModelCurve3 item in curves)
            {
                if (item != null)
                {
                    ProtoBuf.ProtoWriter.WriteFieldHeader(2, WireType.String, writer);
                    SubItemToken token = ProtoBuf.ProtoWriter.StartSubItem(item, writer);
                    DataModelSerializer.Write(item, writer);
                    ProtoBuf.ProtoWriter.EndSubItem(token, writer);
                }
            }
        }
    }
    /// <summary>
    /// Rebuilds a doodle with the same lazy-create and dispatch pattern. Field 1 sets the scene,
    /// field 2 appends curves, and any other number is skipped.
    /// </summary>
    private static DataModelDoodle Read(DataModelDoodle value, ProtoBuf.ProtoReader reader)
    {
        int field;
        while ((field = reader.ReadFieldHeader()) > 0)
        {
            if (field != 1)
            {
                if (field != 2)
                {
                    if (value == null)
                    {
                        DataModelDoodle instance = new DataModelDoodle();
                        ProtoBuf.ProtoReader.NoteObject(instance, reader);
                        value = instance;
                    }
                    reader.SkipField();
                }
                else
                {
                    if (value == null)
                    {
                        DataModelDoodle instance = new DataModelDoodle();
                        ProtoBuf.ProtoReader.NoteObject(instance, reader);
                        value = instance;
                    }
                    DataModelDoodle doodle = value;
                    DataModelCurve3[] existing = doodle.curves;
                    List<DataModelCurve3> list = new List<DataModelCurve3>();
                    int fieldNumber = reader.FieldNumber;
                    do
                    {
                        SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(reader);
                        // Each curve is read through the DataModelCurve3 overload inside its own
                        // sub-item, which in turn reads its points and normals as nested
                        // sub-items.
                        DataModelCurve3 item = DataModelSerializer.Read((DataModelCurve3)null, reader);
                        ProtoBuf.ProtoReader.EndSubItem(token, reader);
                        list.Add(item);
                    }
                    while (reader.TryReadFieldHeader(fieldNumber));
                    int existingLength;
                    if (existing == null)
                    {
                        existingLength = 0;
                    }
                    else
                    {
                        existingLength = existing.Length;
                    }
                    // The merged curves array holds the existing curves first, then the new ones.
                    // For example, 1 existing curve and 2 read give 3 entries, with the new curves
                    // at indices 1 and 2.
                    DataModelCurve3[] curves = new DataModelCurve3[existingLength + list.Count];
                    if (existingLength != 0)
                    {
                        existing.CopyTo(curves, 0);
                    }
                    list.CopyTo(curves, existingLength);
                    if (curves != null)
                    {
                        doodle.curves = curves;
                    }
                }
            }
            else
            {
                if (value == null)
                {
                    DataModelDoodle instance = new DataModelDoodle();
                    ProtoBuf.ProtoReader.NoteObject(instance, reader);
                    value = instance;
                }
                DataModelDoodle doodle = value;
                // The scene is replaced only by a non-null string, and a later field 1 overwrites
                // an earlier one.
                string scene = reader.ReadString();
                if (scene != null)
                {
                    doodle.scene = scene;
                }
            }
        }
        // An empty doodle message still yields a registered instance rather than null.
        if (value == null)
        {
            DataModelDoodle instance = new DataModelDoodle();
            ProtoBuf.ProtoReader.NoteObject(instance, reader);
            value = instance;
        }
        return value;
    }

    /// <summary>
    /// Writes bonePositions as field 18 and boneRotations as field 19, each non-null vector as its
    /// own length-prefixed sub-message. Null arrays and null elements are omitted. The value must
    /// be non-null, because GetType is called on it.
    /// </summary>
    private static void Write(DataModelCharacter value, ProtoBuf.ProtoWriter writer)
    {
        if ((object)value.GetType() != typeof(DataModelCharacter))
        {
            ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(DataModelCharacter), value.GetType());
        }
        SerializableVector3[] bonePositions = value.bonePositions;
        if (bonePositions != null)
        {
            foreach (SerializableVector3 bonePosition in bonePositions)
            {
                if (bonePosition != null)
                {
                    ProtoBuf.ProtoWriter.WriteFieldHeader(18, WireType.String, writer);
                    SubItemToken token = ProtoBuf.ProtoWriter.StartSubItem(bonePosition, writer);
                    DataModelSerializer.Write(bonePosition, writer);
                    ProtoBuf.ProtoWriter.EndSubItem(token, writer);
                }
            }
        }
        SerializableVector3[] boneRotations = value.boneRotations;
        if (boneRotations != null)
        {
            foreach (SerializableVector3 boneRotation in boneRotations)
            {
                if (boneRotation != null)
                {
                    ProtoBuf.ProtoWriter.WriteFieldHeader(19, WireType.String, writer);
                    SubItemToken token = ProtoBuf.ProtoWriter.StartSubItem(boneRotation, writer);
                    DataModelSerializer.Write(boneRotation, writer);
                    ProtoBuf.ProtoWriter.EndSubItem(token, writer);
                }
            }
        }
    }
    /// <summary>
    /// Reads a character by appending field 18 runs to bonePositions and field 19 runs to
    /// boneRotations. Any other field number is skipped, including 1 to 17.
    /// </summary>
    private static DataModelCharacter Read(DataModelCharacter value, ProtoBuf.ProtoReader reader)
    {
        int field;
        while ((field = reader.ReadFieldHeader()) > 0)
        {
            SerializableVector3[] existing;
            List<SerializableVector3> list;
            if (field != 18)
            {
                if (field != 19)
                {
                    if (value == null)
                    {
                        DataModelCharacter instance = new DataModelCharacter();
                        ProtoBuf.ProtoReader.NoteObject(instance, reader);
                        value = instance;
                    }
                    reader.SkipField();
                }
                else
                {
                    if (value == null)
                    {
                        DataModelCharacter instance = new DataModelCharacter();
                        ProtoBuf.ProtoReader.NoteObject(instance, reader);
                        value = instance;
                    }
                    DataModelCharacter character = value;
                    existing = character.boneRotations;
                    list = new List<SerializableVector3>();
                    // Consecutive field 19 entries are gathered in one pass. A split run is
                    // appended in a later pass.
                    int fieldNumber = reader.FieldNumber;
                    do
                    {
                        SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(reader);
                        SerializableVector3 item = DataModelSerializer.Read((SerializableVector3)null, reader);
                        ProtoBuf.ProtoReader.EndSubItem(token, reader);
                        list.Add(item);
                    }
                    while (reader.TryReadFieldHeader(fieldNumber));
                    int existingLength;
                    if (existing == null)
                    {
                        existingLength = 0;
                    }
                    else
                    {
                        existingLength = existing.Length;
                    }
                    // For example, 4 existing rotations and 4 read give an 8-element array, with
                    // the old ones first.
                    SerializableVector3[] boneRotations = new SerializableVector3[existingLength + list.Count];
                    if (existingLength != 0)
                    {
                        existing.CopyTo(boneRotations, 0);
                    }
                    list.CopyTo(boneRotations, existingLength);
                    if (boneRotations != null)
                    {
                        character.boneRotations = boneRotations;
                    }
                }
            }
            else
            {
                if (value == null)
                {
                    DataModelCharacter instance = new DataModelCharacter();
                    ProtoBuf.ProtoReader.NoteObject(instance, reader);
                    value = instance;
                }
                DataModelCharacter character = value;
                // Field 18 runs append to bonePositions in the same way.
                existing = character.bonePositions;
                list = new List<SerializableVector3>();
                int fieldNumber = reader.FieldNumber;
                do
                {
                    SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(reader);
                    SerializableVector3 item = DataModelSerializer.Read((SerializableVector3)null, reader);
                    ProtoBuf.ProtoReader.EndSubItem(token, reader);
                    list.Add(item);
                }
                while (reader.TryReadFieldHeader(fieldNumber));
                int existingLength;
                if (existing == null)
                {
                    existingLength = 0;
                }
                else
                {
                    existingLength = existing.Length;
                }
                // The existing positions keep indices 0 to existingLength - 1, and the new items
                // follow. For example, 0 existing and 3 read give a 3-element array.
                SerializableVector3[] bonePositions = new SerializableVector3[existingLength + list.Count];
                if (existingLength != 0)
                {
                    existing.CopyTo(bonePositions, 0);
                }
                list.CopyTo(bonePositions, existingLength);
                if (bonePositions != null)
                {
                    character.bonePositions = bonePositions;
                }
            }
        }
        // An empty character message still yields a registered instance rather than null.
        if (value == null)
        {
            DataModelCharacter instance = new DataModelCharacter();
            ProtoBuf.ProtoReader.NoteObject(instance, reader);
            value = instance;
        }
        return value;
    }
}
