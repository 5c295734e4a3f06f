/*
 * Hand-written protobuf-net encoding and decoding for keyframe records and their nested color
 * messages, as part of this TypeModel. The writers emit keyframe fields in ascending field-number
 * order, nest colors and matrices as length-delimited sub-messages, and leave out null ones. The
 * readers accept fields in any order and merge them into a passed-in instance, or create one when
 * the first field arrives. Each Write/Read pair must agree on field numbers (1–32 for keyframes,
 * 1–4 for colors), so renumbering one side means renumbering the other. Each nested value is
 * bracketed by a StartSubItem/EndSubItem token pair.
 */
using System.Collections.Generic;
using DataModel;
using ProtoBuf;
using ProtoBuf.Meta;

public sealed partial class DataModelSerializer : global::ProtoBuf.Meta.TypeModel
{
    private static void Write(DataKeyframe keyframe, ProtoWriter writer)
    {
        // Only the exact type is accepted; a subclass instance throws instead of being written
        // with this fixed field layout.
        if (keyframe.GetType() != typeof(DataKeyframe))
        {
            TypeModel.ThrowUnexpectedSubtype(typeof(DataKeyframe), keyframe.GetType());
        }

        WriteSingleField(1, keyframe.time, writer);
        WriteSingleField(2, keyframe.positionX, writer);
        WriteSingleField(3, keyframe.positionY, writer);
        WriteSingleField(4, keyframe.rotation, writer);
        WriteSingleField(5, keyframe.scaleX, writer);
        WriteSingleField(6, keyframe.scaleY, writer);
        WriteSingleField(7, keyframe.shearX, writer);
        WriteSingleField(8, keyframe.shearY, writer);
        WriteColorField(9, keyframe.colorPrimary, writer);
        WriteColorField(10, keyframe.colorSecondary, writer);
        WriteColorField(11, keyframe.colorOutline, writer);
        WriteColorField(12, keyframe.colorGradient, writer);
        WriteColorField(13, keyframe.colorTexGradient, writer);
        WriteSingleField(14, keyframe.texScaleX, writer);
        WriteSingleField(15, keyframe.texScaleY, writer);
        WriteSingleField(16, keyframe.gradRamp, writer);
        WriteSingleField(17, keyframe.gradTexRamp, writer);
        WriteSingleField(18, keyframe.outlineWidth, writer);
        WriteSingleField(19, keyframe.texOffsetX, writer);
        WriteSingleField(20, keyframe.texOffsetY, writer);
        WriteSingleField(21, keyframe.positionZ, writer);
        WriteSingleField(22, keyframe.scaleZ, writer);

        // Each list element gets its own field-23 header with a Fixed32 body (unpacked form); a
        // null list writes nothing, and an empty list also writes nothing.
        List<float> modifierParams = keyframe.modifierParams;
        if (modifierParams != null)
        {
            foreach (float value in modifierParams)
            {
                ProtoWriter.WriteFieldHeader(23, WireType.Fixed32, writer);
                ProtoWriter.WriteSingle(value, writer);
            }
        }

        WriteSingleField(24, keyframe.snapRotationX, writer);
        WriteSingleField(25, keyframe.snapRotationY, writer);
        WriteSingleField(26, keyframe.snapRotationZ, writer);
        WriteSingleField(27, keyframe.snapOffsetZ, writer);
        WriteSingleField(28, keyframe.metallic, writer);
        WriteSingleField(29, keyframe.smoothness, writer);
        WriteSingleField(30, keyframe.normalStrength, writer);
        // Matrix fields 31 and 32 are written last and are skipped when null, so a reader leaves
        // the target's existing matrices untouched.
        WriteMatrixField(31, keyframe.extraTransformMatrix, writer);
        WriteMatrixField(32, keyframe.totalTransformMatrix, writer);
    }

    /// <summary>
    /// Writes a color as field header (length-delimited wire type), then a sub-item whose body is
    /// the color's own fields; the token from StartSubItem must be handed to EndSubItem so the
    /// writer can close that nested length.
    /// </summary>
    private static void WriteColorField(int fieldNumber, SerializableColor color, ProtoWriter writer)
    {
        if (color != null)
        {
            ProtoWriter.WriteFieldHeader(fieldNumber, WireType.String, writer);
            SubItemToken token = ProtoWriter.StartSubItem(color, writer);
            Write(color, writer);
            ProtoWriter.EndSubItem(token, writer);
        }
    }

    /// <summary>
    /// Same nesting pattern as WriteColorField, but for a matrix; the matrix body comes from the
    /// matrix Write overload.
    /// </summary>
    private static void WriteMatrixField(int fieldNumber, SerializableMatrix matrix, ProtoWriter writer)
    {
        if (matrix != null)
        {
            ProtoWriter.WriteFieldHeader(fieldNumber, WireType.String, writer);
            SubItemToken token = ProtoWriter.StartSubItem(matrix, writer);
            Write(matrix, writer);
            ProtoWriter.EndSubItem(token, writer);
        }
    }

    /// <summary>
    /// Decodes one keyframe message, merging into keyframe when it is non-null: fields absent from
    /// the stream keep their current values, and fields seen twice keep the last one, except list
    /// field 23, which appends.
    /// </summary>
    private static DataKeyframe Read(DataKeyframe keyframe, ProtoReader reader)
    {
        int fieldNumber;
        // ReadFieldHeader returns 0 or less at the end of the current message or sub-item, which
        // ends the loop.
        while ((fieldNumber = reader.ReadFieldHeader()) > 0)
        {
            // The instance is created lazily on the first field and registered with NoteObject so
            // the reader knows about it before any nested reads run.
            if (keyframe == null)
            {
                keyframe = new DataKeyframe();
                ProtoReader.NoteObject(keyframe, reader);
            }

            switch (fieldNumber)
            {
                case 1: keyframe.time = reader.ReadSingle(); break;
                case 2: keyframe.positionX = reader.ReadSingle(); break;
                case 3: keyframe.positionY = reader.ReadSingle(); break;
                case 4: keyframe.rotation = reader.ReadSingle(); break;
                case 5: keyframe.scaleX = reader.ReadSingle(); break;
                case 6: keyframe.scaleY = reader.ReadSingle(); break;
                case 7: keyframe.shearX = reader.ReadSingle(); break;
                case 8: keyframe.shearY = reader.ReadSingle(); break;
                case 9:
                {
                    // The existing color is passed in, so a nested message merges into it rather
                    // than replacing it; for example, an existing color (10,20,30,255) plus a
                    // stream holding only r=200 becomes (200,20,30,255).
                    SerializableColor color = ReadColorField(keyframe.colorPrimary, reader);
                    if (color != null) keyframe.colorPrimary = color;
                    break;
                }
                case 10:
                {
                    SerializableColor color = ReadColorField(keyframe.colorSecondary, reader);
                    if (color != null) keyframe.colorSecondary = color;
                    break;
                }
                case 11:
                {
                    SerializableColor color = ReadColorField(keyframe.colorOutline, reader);
                    if (color != null) keyframe.colorOutline = color;
                    break;
                }
                case 12:
                {
                    SerializableColor color = ReadColorField(keyframe.colorGradient, reader);
                    if (color != null) keyframe.colorGradient = color;
                    break;
                }
                case 13:
                {
                    SerializableColor color = ReadColorField(keyframe.colorTexGradient, reader);
                    if (color != null) keyframe.colorTexGradient = color;
                    break;
                }
                case 14: keyframe.texScaleX = reader.ReadSingle(); break;
                case 15: keyframe.texScaleY = reader.ReadSingle(); break;
                case 16: keyframe.gradRamp = reader.ReadSingle(); break;
                case 17: keyframe.gradTexRamp = reader.ReadSingle(); break;
                case 18: keyframe.outlineWidth = reader.ReadSingle(); break;
                case 19: keyframe.texOffsetX = reader.ReadSingle(); break;
                case 20: keyframe.texOffsetY = reader.ReadSingle(); break;
                case 21: keyframe.positionZ = reader.ReadSingle(); break;
                case 22: keyframe.scaleZ = reader.ReadSingle(); break;
                case 23:
                {
                    // New values are appended to any list already on the keyframe, so two field-23
                    // runs of 2 and 3 floats end with 5 entries.
                    List<float> original = keyframe.modifierParams;
                    List<float> list = original ?? new List<float>();
                    // Both encodings are accepted: a non-String wire type means unpacked Fixed32
                    // values, and String means one length-delimited packed block.
                    if (reader.WireType != WireType.String)
                    {
                        // After the first value, TryReadFieldHeader consumes further headers only
                        // while they repeat this same field number, so a run of consecutive
                        // field-23 entries is read in one pass.
                        int repeatedField = reader.FieldNumber;
                        do
                        {
                            list.Add(reader.ReadSingle());
                        } while (reader.TryReadFieldHeader(repeatedField));
                    }
                    else
                    {
                        SubItemToken token = ProtoReader.StartSubItem(reader);
                        // HasSubValue reports whether more Fixed32 values remain inside the packed
                        // block's length.
                        while (ProtoReader.HasSubValue(WireType.Fixed32, reader))
                        {
                            list.Add(reader.ReadSingle());
                        }
                        ProtoReader.EndSubItem(token, reader);
                    }
                    // Assignment is only needed when a new list was created; an existing list was
                    // filled in place.
                    if (!ReferenceEquals(original, list))
                    {
                        keyframe.modifierParams = list;
                    }
                    break;
                }
                case 24: keyframe.snapRotationX = reader.ReadSingle(); break;
                case 25: keyframe.snapRotationY = reader.ReadSingle(); break;
                case 26: keyframe.snapRotationZ = reader.ReadSingle(); break;
                case 27: keyframe.snapOffsetZ = reader.ReadSingle(); break;
                case 28: keyframe.metallic = reader.ReadSingle(); break;
                case 29: keyframe.smoothness = reader.ReadSingle(); break;
                case 30: keyframe.normalStrength = reader.ReadSingle(); break;
                case 31:
                {
                    SerializableMatrix matrix = ReadMatrixField(keyframe.extraTransformMatrix, reader);
                    if (matrix != null) keyframe.extraTransformMatrix = matrix;
                    break;
                }
                case 32:
                {
                    SerializableMatrix matrix = ReadMatrixField(keyframe.totalTransformMatrix, reader);
                    if (matrix != null) keyframe.totalTransformMatrix = matrix;
                    break;
                }
                // Unknown field numbers are skipped, so data carrying fields beyond 32 still
                // reads.
                default:
                    reader.SkipField();
                    break;
            }
        }

        // An empty message (no fields at all) with no instance supplied still yields a fresh
        // default keyframe, so a non-null keyframe always comes back.
        if (keyframe == null)
        {
            keyframe = new DataKeyframe();
            ProtoReader.NoteObject(keyframe, reader);
        }
        return keyframe;
    }

    /// <summary>
    /// Opens the nested length-delimited block, reads the color inside it, and closes the block
    /// with the same token; the color reader stops at the block's end because ReadFieldHeader
    /// reports no more fields there.
    /// </summary>
    private static SerializableColor ReadColorField(SerializableColor existing, ProtoReader reader)
    {
        SubItemToken token = ProtoReader.StartSubItem(reader);
        SerializableColor color = Read(existing, reader);
        ProtoReader.EndSubItem(token, reader);
        return color;
    }

    private static SerializableMatrix ReadMatrixField(SerializableMatrix existing, ProtoReader reader)
    {
        SubItemToken token = ProtoReader.StartSubItem(reader);
        SerializableMatrix matrix = Read(existing, reader);
        ProtoReader.EndSubItem(token, reader);
        return matrix;
    }

    /// <summary>
    /// As with keyframes, subclasses are refused so the four-field layout fits the exact type.
    /// </summary>
    private static void Write(SerializableColor color, ProtoWriter writer)
    {
        if (color.GetType() != typeof(SerializableColor))
        {
            TypeModel.ThrowUnexpectedSubtype(typeof(SerializableColor), color.GetType());
        }

        WriteByteField(1, color.r, writer);
        WriteByteField(2, color.g, writer);
        WriteByteField(3, color.b, writer);
        WriteByteField(4, color.a, writer);
    }

    /// <summary>
    /// Zero bytes are left out entirely; for example, opaque red (255,0,0,255) writes only fields 1
    /// and 4, and a reader then leaves g and b at whatever the target already holds, which is 0 for
    /// a new color.
    /// </summary>
    private static void WriteByteField(int fieldNumber, byte value, ProtoWriter writer)
    {
        if (value != 0)
        {
            ProtoWriter.WriteFieldHeader(fieldNumber, WireType.Variant, writer);
            ProtoWriter.WriteByte(value, writer);
        }
    }

    /// <summary>
    /// Same merge-or-create loop as the keyframe reader; a color message with no fields gives an
    /// all-default color, never null.
    /// </summary>
    private static SerializableColor Read(SerializableColor color, ProtoReader reader)
    {
        int fieldNumber;
        while ((fieldNumber = reader.ReadFieldHeader()) > 0)
        {
            if (color == null)
            {
                color = new SerializableColor();
                ProtoReader.NoteObject(color, reader);
            }

            switch (fieldNumber)
            {
                case 1: color.r = reader.ReadByte(); break;
                case 2: color.g = reader.ReadByte(); break;
                case 3: color.b = reader.ReadByte(); break;
                case 4: color.a = reader.ReadByte(); break;
                default:
                    reader.SkipField();
                    break;
            }
        }

        if (color == null)
        {
            color = new SerializableColor();
            ProtoReader.NoteObject(color, reader);
        }
        return color;
    }
}
