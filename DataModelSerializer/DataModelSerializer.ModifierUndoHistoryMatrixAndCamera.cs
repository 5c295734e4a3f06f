/*
 * Encodes editor data as protocol-buffer fields and decodes it again, with one Write and one Read
 * overload per type, chosen by the parameter type. Nested objects go through the same overloads,
 * wrapped in StartSubItem/EndSubItem so each child becomes a length-prefixed block. Writers leave
 * out zero numbers, zero enums and null references, but always emit the modification date. Readers
 * create their target lazily on the first field header and register it with NoteObject. They then
 * dispatch on field number and skip any field they don't recognise. Enum values outside the known
 * range are rejected in both directions.
 */
using System;
using System.Collections.Generic;
using ProtoBuf.Meta;

#pragma warning disable CS1591, CS0612, CS3021

public sealed partial class DataModelSerializer : TypeModel
{
    /// <summary>
    /// Highest accepted ModifierType number; the range checks treat 0 through 8 as valid, so 8 is
    /// written and 9 raises an enum exception.
    /// </summary>
    private const int ModifierTypeMaxValue = 8;
    /// <summary>
    /// Highest accepted UndoRedoType number, used by both the writer and reader of actionType; 21
    /// passes and 22 is rejected.
    /// </summary>
    private const int UndoRedoTypeMaxValue = 21;

    /// <summary>
    /// Writes the enum as field 1 of its own small message, so it can sit where a nested item is
    /// expected.
    /// </summary>
    private static void Write(global::DataModel.ModifierType obj, global::ProtoBuf.ProtoWriter dest)
    {
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, dest);
        int value = (int)obj;
        if (value >= 0 && value <= ModifierTypeMaxValue)
        {
            global::ProtoBuf.ProtoWriter.WriteInt32(value, dest);
        }
        else
        {
            global::ProtoBuf.ProtoWriter.ThrowEnumException(dest, obj);
        }
    }

    /// <summary>
    /// Reads the bare varint, so the caller must already have consumed the field header; the return
    /// after ThrowEnumException only satisfies the compiler's need for a value.
    /// </summary>
    private static global::DataModel.ModifierType Read(global::DataModel.ModifierType obj, global::ProtoBuf.ProtoReader source)
    {
        int value = source.ReadInt32();
        if (value < 0 || value > ModifierTypeMaxValue)
        {
            source.ThrowEnumException(typeof(global::DataModel.ModifierType), value);
            return default(global::DataModel.ModifierType);
        }
        return (global::DataModel.ModifierType)value;
    }

    /// <summary>
    /// Field order on the wire follows the numbers 1 to 4. A derived instance is handed to
    /// ThrowUnexpectedSubtype rather than being encoded as this type.
    /// </summary>
    private static void Write(global::DataModel.DataModelUndoHistory obj, global::ProtoBuf.ProtoWriter dest)
    {
        global::System.Type type = obj.GetType();
        if (type != typeof(global::DataModel.DataModelUndoHistory))
        {
            ThrowUnexpectedSubtype(typeof(global::DataModel.DataModelUndoHistory), type);
        }

        {
            // Each state becomes a separate field 1 entry, so an empty or null list writes nothing
            // and the reader cannot tell the two apart.
            List<global::DataModel.DataModelUndoRedoState> list = obj.serializedShapes;
            if (list is object)
            {
                foreach (global::DataModel.DataModelUndoRedoState item in list)
                {
                    global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.String, dest);
                    var t = global::ProtoBuf.ProtoWriter.StartSubItem(item, dest);
                    Write(item, dest);
                    global::ProtoBuf.ProtoWriter.EndSubItem(t, dest);
                }
            }
        }
        {
            global::DataModel.UndoRedoType value = obj.actionType;
            // The zero enum value is left off the wire, and the reader then keeps whatever
            // actionType the object already had.
            if (value != default(global::DataModel.UndoRedoType))
            {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, dest);
                int raw = (int)value;
                if (raw >= 0 && raw <= UndoRedoTypeMaxValue)
                {
                    global::ProtoBuf.ProtoWriter.WriteInt32(raw, dest);
                }
                else
                {
                    global::ProtoBuf.ProtoWriter.ThrowEnumException(dest, value);
                }
            }
        }
        {
            // Written even for a default DateTime, unlike the other fields, using the library's
            // BCL helper encoding inside a length-delimited block.
            DateTime value = obj.modificationDate;
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.String, dest);
            global::ProtoBuf.BclHelpers.WriteDateTime(value, dest);
        }
        {
            // A null parentUID is omitted, but an empty string is still written with a zero-length
            // payload.
            string value = obj.parentUID;
            if (value is object)
            {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(4, global::ProtoBuf.WireType.String, dest);
                global::ProtoBuf.ProtoWriter.WriteString(value, dest);
            }
        }
    }

    /// <summary>
    /// Can merge into an existing history. Fields missing from the stream leave the object's
    /// current values untouched, and an input with no fields still yields a new, empty instance.
    /// </summary>
    private static global::DataModel.DataModelUndoHistory Read(global::DataModel.DataModelUndoHistory obj, global::ProtoBuf.ProtoReader source)
    {
        while (source.ReadFieldHeader() > 0)
        {
            // Creates and registers the object only once a field is actually present, so merging
            // into a supplied object never replaces it.
            if (obj is null) { global::ProtoBuf.ProtoReader.NoteObject(obj = new global::DataModel.DataModelUndoHistory(), source); }
            switch (source.FieldNumber)
            {
                case 1:
                    {
                        // Keeps the original reference so the list is reassigned only when a new
                        // one had to be created.
                        var list = obj.serializedShapes;
                        var original = list;
                        // An existing list is appended to rather than cleared, so reading into a
                        // populated object accumulates states.
                        if (list is null) list = new List<global::DataModel.DataModelUndoRedoState>();
                        int field = source.FieldNumber;
                        // Reads every consecutive field 1 entry in one pass. Each element starts
                        // from null, so every state is freshly built by its own Read overload.
                        do
                        {
                            global::DataModel.DataModelUndoRedoState existing = null;
                            var t = global::ProtoBuf.ProtoReader.StartSubItem(source);
                            var item = Read(existing, source);
                            global::ProtoBuf.ProtoReader.EndSubItem(t, source);
                            list.Add(item);
                        }
                        while (source.TryReadFieldHeader(field));
                        // When the list already existed, items were added in place and the field
                        // assignment is skipped.
                        if (!ReferenceEquals(original, list))
                        {
                            obj.serializedShapes = list;
                        }
                        continue;
                    }

                case 2:
                    {
                        // Out-of-range numbers go to ThrowEnumException. In-range numbers are cast
                        // directly, so 0 becomes the enum's default member.
                        int raw = source.ReadInt32();
                        global::DataModel.UndoRedoType value = default(global::DataModel.UndoRedoType);
                        if (raw >= 0 && raw <= UndoRedoTypeMaxValue)
                        {
                            value = (global::DataModel.UndoRedoType)raw;
                        }
                        else
                        {
                            source.ThrowEnumException(typeof(global::DataModel.UndoRedoType), raw);
                        }
                        obj.actionType = value;
                        continue;
                    }

                case 3:
                    {
                        // Always replaces the stored date; there is no merging for this field.
                        obj.modificationDate = global::ProtoBuf.BclHelpers.ReadDateTime(source);
                        continue;
                    }

                case 4:
                    {
                        // A null result leaves the existing parentUID in place instead of clearing
                        // it.
                        string tmp = source.ReadString();
                        if (tmp is object) obj.parentUID = tmp;
                        continue;
                    }
            }

            // Reached only by field numbers without a case, because every handled case ends with
            // continue; this skips unknown fields so that newer data stays readable.
            source.SkipField();
        }
        // Covers input with no fields at all, so the method never returns null.
        if (obj is null) { global::ProtoBuf.ProtoReader.NoteObject(obj = new global::DataModel.DataModelUndoHistory(), source); }
        return obj;
    }

    /// <summary>
    /// Writes a float as a fixed 4-byte field unless it compares equal to zero. Because -0f equals
    /// 0f it is dropped too, while NaN is always written.
    /// </summary>
    private static void WriteSingleField(int field, float value, global::ProtoBuf.ProtoWriter dest)
    {
        if (value != 0f)
        {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(field, global::ProtoBuf.WireType.Fixed32, dest);
            global::ProtoBuf.ProtoWriter.WriteSingle(value, dest);
        }
    }

    /// <summary>
    /// The diagonal cells are always written, since the constructor starts them at 1; the others
    /// reach the stream only when non-zero. An identity matrix writes fields 1, 6, 11 and 16 only:
    /// three 1-byte headers plus one 2-byte header for field 16, each with 4 data bytes, giving 21
    /// bytes.
    /// </summary>
    private static void Write(global::DataModel.SerializableMatrix obj, global::ProtoBuf.ProtoWriter dest)
    {
        global::System.Type type = obj.GetType();
        if (type != typeof(global::DataModel.SerializableMatrix))
        {
            ThrowUnexpectedSubtype(typeof(global::DataModel.SerializableMatrix), type);
        }

        // Field numbers run row by row, so m00 to m03 use 1 to 4 and m30 to m33 use 13 to 16.
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Fixed32, dest);
        global::ProtoBuf.ProtoWriter.WriteSingle(obj.m00, dest);
        WriteSingleField(2, obj.m01, dest);
        WriteSingleField(3, obj.m02, dest);
        WriteSingleField(4, obj.m03, dest);
        WriteSingleField(5, obj.m10, dest);
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(6, global::ProtoBuf.WireType.Fixed32, dest);
        global::ProtoBuf.ProtoWriter.WriteSingle(obj.m11, dest);
        WriteSingleField(7, obj.m12, dest);
        WriteSingleField(8, obj.m13, dest);
        WriteSingleField(9, obj.m20, dest);
        WriteSingleField(10, obj.m21, dest);
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(11, global::ProtoBuf.WireType.Fixed32, dest);
        global::ProtoBuf.ProtoWriter.WriteSingle(obj.m22, dest);
        WriteSingleField(12, obj.m23, dest);
        WriteSingleField(13, obj.m30, dest);
        WriteSingleField(14, obj.m31, dest);
        WriteSingleField(15, obj.m32, dest);
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(16, global::ProtoBuf.WireType.Fixed32, dest);
        global::ProtoBuf.ProtoWriter.WriteSingle(obj.m33, dest);
    }

    /// <summary>
    /// A cell whose field is absent keeps the value already held by the object, which is how zero
    /// off-diagonal cells skipped by the writer are restored.
    /// </summary>
    private static global::DataModel.SerializableMatrix Read(global::DataModel.SerializableMatrix obj, global::ProtoBuf.ProtoReader source)
    {
        while (source.ReadFieldHeader() > 0)
        {
            if (obj is null) { global::ProtoBuf.ProtoReader.NoteObject(obj = new global::DataModel.SerializableMatrix(), source); }
            switch (source.FieldNumber)
            {
                case 1: obj.m00 = source.ReadSingle(); continue;
                case 2: obj.m01 = source.ReadSingle(); continue;
                case 3: obj.m02 = source.ReadSingle(); continue;
                case 4: obj.m03 = source.ReadSingle(); continue;
                case 5: obj.m10 = source.ReadSingle(); continue;
                case 6: obj.m11 = source.ReadSingle(); continue;
                case 7: obj.m12 = source.ReadSingle(); continue;
                case 8: obj.m13 = source.ReadSingle(); continue;
                case 9: obj.m20 = source.ReadSingle(); continue;
                case 10: obj.m21 = source.ReadSingle(); continue;
                case 11: obj.m22 = source.ReadSingle(); continue;
                case 12: obj.m23 = source.ReadSingle(); continue;
                case 13: obj.m30 = source.ReadSingle(); continue;
                case 14: obj.m31 = source.ReadSingle(); continue;
                case 15: obj.m32 = source.ReadSingle(); continue;
                case 16: obj.m33 = source.ReadSingle(); continue;
            }

            // Unknown field numbers, including anything above 16, are skipped rather than
            // rejected.
            source.SkipField();
        }
        // Guarantees a non-null matrix even when nothing was written.
        if (obj is null) { global::ProtoBuf.ProtoReader.NoteObject(obj = new global::DataModel.SerializableMatrix(), source); }
        return obj;
    }

    /// <summary>
    /// Position and rotation are nested length-prefixed messages that are written only when
    /// present. The field of view goes through the zero-skipping float helper, so a fov of 0 is not
    /// stored.
    /// </summary>
    private static void Write(global::DataModel.DataModelCamera obj, global::ProtoBuf.ProtoWriter dest)
    {
        global::System.Type type = obj.GetType();
        if (type != typeof(global::DataModel.DataModelCamera))
        {
            ThrowUnexpectedSubtype(typeof(global::DataModel.DataModelCamera), type);
        }

        {
            // Dispatches to the SerializableVector3 overload of Write, selected by the static type
            // of value.
            global::DataModel.SerializableVector3 value = obj.position;
            if (value is object)
            {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.String, dest);
                var t = global::ProtoBuf.ProtoWriter.StartSubItem(value, dest);
                Write(value, dest);
                global::ProtoBuf.ProtoWriter.EndSubItem(t, dest);
            }
        }
        {
            global::DataModel.SerializableVector3 value = obj.rotation;
            if (value is object)
            {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.String, dest);
                var t = global::ProtoBuf.ProtoWriter.StartSubItem(value, dest);
                Write(value, dest);
                global::ProtoBuf.ProtoWriter.EndSubItem(t, dest);
            }
        }
        // Written last as field 3; the reader accepts the fields in any order.
        WriteSingleField(3, obj.fov, dest);
    }

    /// <summary>
    /// Reads into the supplied camera when one is given. A position or rotation that is absent from
    /// the stream keeps the camera's current value.
    /// </summary>
    private static global::DataModel.DataModelCamera Read(global::DataModel.DataModelCamera obj, global::ProtoBuf.ProtoReader source)
    {
        while (source.ReadFieldHeader() > 0)
        {
            if (obj is null) { global::ProtoBuf.ProtoReader.NoteObject(obj = new global::DataModel.DataModelCamera(), source); }
            switch (source.FieldNumber)
            {
                case 1:
                    {
                        // The current vector is passed to the vector reader, and the result is
                        // stored back only if it is non-null.
                        global::DataModel.SerializableVector3 tmp = obj.position;
                        var t = global::ProtoBuf.ProtoReader.StartSubItem(source);
                        tmp = Read(tmp, source);
                        global::ProtoBuf.ProtoReader.EndSubItem(t, source);
                        if (tmp is object) obj.position = tmp;
                        continue;
                    }

                case 2:
                    {
                        global::DataModel.SerializableVector3 tmp = obj.rotation;
                        var t = global::ProtoBuf.ProtoReader.StartSubItem(source);
                        tmp = Read(tmp, source);
                        global::ProtoBuf.ProtoReader.EndSubItem(t, source);
                        if (tmp is object) obj.rotation = tmp;
                        continue;
                    }

                case 3:
                    {
                        // A missing field 3 leaves fov as it was, matching the writer, which skips
                        // zero.
                        obj.fov = source.ReadSingle();
                        continue;
                    }
            }

            source.SkipField();
        }
        if (obj is null) { global::ProtoBuf.ProtoReader.NoteObject(obj = new global::DataModel.DataModelCamera(), source); }
        return obj;
    }

    /// <summary>
    /// Parts are written as repeated field 1 entries, the animation name and frame as fields 2 and
    /// 3, and the two colours as nested messages in fields 4 and 5.
    /// </summary>
    private static void Write(global::DataModel.DataModelHero obj, global::ProtoBuf.ProtoWriter dest)
    {
        global::System.Type type = obj.GetType();
        if (type != typeof(global::DataModel.DataModelHero))
        {
            ThrowUnexpectedSubtype(typeof(global::DataModel.DataModelHero), type);
        }

        {
            // A null parts list is left out completely, as is an empty one.
            List<global::DataModel.DataHeroPartSetup> list = obj.parts;
            if (list is object)
                foreach (global::DataModel.DataHeroPartSetup item in list)
                {
                    global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.String, dest);
                    var t = global::ProtoBuf.ProtoWriter.StartSubItem(item, dest);
                    Write(item, dest);
                    global::ProtoBuf.ProtoWriter.EndSubItem(t, dest);
                }
        }
        {
            string value = obj.animationName;
            if (value is object)
            {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.String, dest);
                global::ProtoBuf.ProtoWriter.WriteString(value, dest);
            }
        }
        {
            // Frame 0 is omitted. Negative frames are still written, as 10-byte varints under
            // WriteInt32.
            int value = obj.animationFrame;
            if (value != 0)
            {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.Variant, dest);
                global::ProtoBuf.ProtoWriter.WriteInt32(value, dest);
            }
        }
        {
            // Each colour is written as its own length-prefixed sub-message, and a null colour is
            // left out.
            global::DataModel.SerializableColor value = obj.skinColor;
            if (value is object)
            {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(4, global::ProtoBuf.WireType.String, dest);
                var t = global::ProtoBuf.ProtoWriter.StartSubItem(value, dest);
                Write(value, dest);
                global::ProtoBuf.ProtoWriter.EndSubItem(t, dest);
            }
        }
        {
            global::DataModel.SerializableColor value = obj.hairColor;
            if (value is object)
            {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(5, global::ProtoBuf.WireType.String, dest);
                var t = global::ProtoBuf.ProtoWriter.StartSubItem(value, dest);
                Write(value, dest);
                global::ProtoBuf.ProtoWriter.EndSubItem(t, dest);
            }
        }
    }
}

#pragma warning restore CS1591, CS0612, CS3021
