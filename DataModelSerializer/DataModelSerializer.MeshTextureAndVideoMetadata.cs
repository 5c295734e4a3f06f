public sealed partial class DataModelSerializer : global::ProtoBuf.Meta.TypeModel {
	/// <summary>
	/// Fills a mesh metadata object from the reader's current message, field by field, until
	/// ReadFieldHeader returns zero or less at the end of the message. If a non-null obj is passed,
	/// values are merged into it; otherwise an instance is created when the first field arrives.
	/// Fields that do not appear in the stream keep whatever value the object already had. Field
	/// numbers 1 to 28 each map to one member, and any other number is skipped.
	/// </summary>
	private static global::DataModel.DataModelMeshMetadata Read(global::DataModel.DataModelMeshMetadata obj, global::ProtoBuf.ProtoReader reader) {
		int fieldNumber;
		while((fieldNumber = reader.ReadFieldHeader()) > 0) switch(fieldNumber) {
		case 1:
			// Every case repeats this lazy creation, so the object exists no matter which field
			// comes first. NoteObject registers the new instance with the reader before any member
			// is set.
			if (obj == null) global::ProtoBuf.ProtoReader.NoteObject(obj = new global::DataModel.DataModelMeshMetadata(), reader);
			// A null result leaves the existing meshName untouched rather than clearing it. The
			// same null guard is used for every string member below.
			string meshName = reader.ReadString(); if (meshName != null) obj.meshName = meshName;
			break;
		case 2:
			if (obj == null) global::ProtoBuf.ProtoReader.NoteObject(obj = new global::DataModel.DataModelMeshMetadata(), reader);
			string uniqueID = reader.ReadString(); if (uniqueID != null) obj.uniqueID = uniqueID;
			break;
		case 3:
			if (obj == null) global::ProtoBuf.ProtoReader.NoteObject(obj = new global::DataModel.DataModelMeshMetadata(), reader);
			// Integers are read as plain Int32 values; field 3 carries no validation or range
			// check.
			obj.ownerID = reader.ReadInt32();
			break;
		case 4:
			if (obj == null) global::ProtoBuf.ProtoReader.NoteObject(obj = new global::DataModel.DataModelMeshMetadata(), reader);
			obj.isPublic = reader.ReadBoolean();
			break;
		case 5:
			if (obj == null) global::ProtoBuf.ProtoReader.NoteObject(obj = new global::DataModel.DataModelMeshMetadata(), reader);
			obj.isInDrawer = reader.ReadBoolean();
			break;
		case 6:
			if (obj == null) global::ProtoBuf.ProtoReader.NoteObject(obj = new global::DataModel.DataModelMeshMetadata(), reader);
			obj.useCount = reader.ReadInt32();
			break;
		case 7:
			if (obj == null) global::ProtoBuf.ProtoReader.NoteObject(obj = new global::DataModel.DataModelMeshMetadata(), reader);
			obj.isTemplate = reader.ReadBoolean();
			break;
		case 8:
			if (obj == null) global::ProtoBuf.ProtoReader.NoteObject(obj = new global::DataModel.DataModelMeshMetadata(), reader);
			// The DateTime is stored in protobuf-net's BclHelpers format, and field 28 reads it
			// the same way.
			obj.modificationDate = global::ProtoBuf.BclHelpers.ReadDateTime(reader);
			break;
		case 9:
			if (obj == null) global::ProtoBuf.ProtoReader.NoteObject(obj = new global::DataModel.DataModelMeshMetadata(), reader);
			global::DataModel.DataModelMeshMetadata obj9 = obj;
			string[] oldValues = obj9.tags;
			global::System.Collections.Generic.List<string> newValues = new global::System.Collections.Generic.List<string>();
			// The field number is captured so that the loop below keeps consuming entries only
			// while the next header repeats this same number.
			int fieldNumber9 = reader.FieldNumber;
			// The header for the first tag has already been read by the outer loop, so a do-while
			// reads at least one string. TryReadFieldHeader then takes the next header only if it
			// matches field 9, and otherwise leaves it for the outer loop.
			do
			{
				newValues.Add(reader.ReadString());
			} while(reader.TryReadFieldHeader(fieldNumber9));
			// Tags are appended to any existing array instead of replacing it. For example, with 2
			// existing tags and a run of 3 in the stream, the new array has 5 slots: the old tags
			// fill slots 0 to 1 and the new ones fill slots 2 to 4. If field 9 appears in two
			// separate runs with other fields between them, each run re-enters this case and
			// appends again.
			int length9 = oldValues == null ? 0 : oldValues.Length, newLength9 = length9 + newValues.Count;
			string[] values9 = new string[newLength9];
			if (length9 != 0) oldValues.CopyTo(values9, 0);
			newValues.CopyTo(values9, length9);
			if (values9 != null) obj9.tags = values9;
			break;
		case 10:
			if (obj == null) global::ProtoBuf.ProtoReader.NoteObject(obj = new global::DataModel.DataModelMeshMetadata(), reader);
			global::DataModel.DataModelMeshMetadata obj10 = obj;
			// The raw number is checked against the accepted MeshType values, which are 0 to 3 and
			// 100 to 113, before it is cast to the enum.
			int meshTypeNumber = reader.ReadInt32();
			global::DataModel.MeshType meshType;
			switch(meshTypeNumber) {
			case 0:
			case 1:
			case 2:
			case 3:
			case 100:
			case 101:
			case 102:
			case 103:
			case 104:
			case 105:
			case 106:
			case 107:
			case 108:
			case 109:
			case 110:
			case 111:
			case 112:
			case 113:
				meshType = (global::DataModel.MeshType)meshTypeNumber;
				break;
			default:
                // Numbers outside the accepted set are reported through ThrowEnumException. The
                // following assignment only gives meshType a value on this path, so the C#
                // definite-assignment rule is met.
                reader.ThrowEnumException(typeof(global::DataModel.MeshType), meshTypeNumber);
				meshType = default(global::DataModel.MeshType);
				break;
			}
            obj10.meshType = meshType;
			break;
		case 11:
			if (obj == null) global::ProtoBuf.ProtoReader.NoteObject(obj = new global::DataModel.DataModelMeshMetadata(), reader);
			string pictureUrl11 = reader.ReadString(); if (pictureUrl11 != null) obj.pictureUrl = pictureUrl11;
			break;
		case 12:
			if (obj == null) global::ProtoBuf.ProtoReader.NoteObject(obj = new global::DataModel.DataModelMeshMetadata(), reader);
			obj.isInToyDesignerDrawer = reader.ReadBoolean();
			break;
		case 13:
			if (obj == null) global::ProtoBuf.ProtoReader.NoteObject(obj = new global::DataModel.DataModelMeshMetadata(), reader);
			string largePictureUrl13 = reader.ReadString(); if (largePictureUrl13 != null) obj.largePictureUrl = largePictureUrl13;
			break;
		case 14:
			if (obj == null) global::ProtoBuf.ProtoReader.NoteObject(obj = new global::DataModel.DataModelMeshMetadata(), reader);
			string languageCode14 = reader.ReadString(); if (languageCode14 != null) obj.languageCode = languageCode14;
			break;
		case 15:
			if (obj == null) global::ProtoBuf.ProtoReader.NoteObject(obj = new global::DataModel.DataModelMeshMetadata(), reader);
			global::DataModel.DataModelMeshMetadata obj15 = obj;
			// An existing tag list is reused and filled in place, so nested tags are appended
			// after the entries it already holds.
			global::System.Collections.Generic.List<global::DataModel.DataModelTag> tagDatas15 = obj15.tagDatas;
			if (tagDatas15 == null) tagDatas15 = new global::System.Collections.Generic.List<global::DataModel.DataModelTag>();
			int fieldNumber15 = reader.FieldNumber;
			do
			{
				{
					// Each tag is a length-delimited nested message. StartSubItem and EndSubItem
					// bound the read, so the nested Read stops at the end of this one tag and not
					// at the end of the outer message.
					global::ProtoBuf.SubItemToken token15 = global::ProtoBuf.ProtoReader.StartSubItem(reader);
					// Passing null makes the tag Read build a fresh DataModelTag for every entry
					// in the run.
					global::DataModel.DataModelTag tag15 = Read((global::DataModel.DataModelTag)null, reader);
					global::ProtoBuf.ProtoReader.EndSubItem(token15, reader);
					tagDatas15.Add(tag15);
				}
			} while(reader.TryReadFieldHeader(fieldNumber15));
			// Only a newly created list needs to be stored on the object, because a reused list
			// was already extended in place. For example, when tagDatas was null, the new list
			// holding the read tags is assigned here; when it already held 1 tag, that same list
			// now holds 1 plus the new entries and nothing is reassigned.
			global::System.Collections.Generic.List<global::DataModel.DataModelTag> tags15 = ReferenceEquals(tagDatas15, obj15.tagDatas) ? null : tagDatas15; if (tags15 != null) obj15.tagDatas = tags15;
			break;
		case 16:
			if (obj == null) global::ProtoBuf.ProtoReader.NoteObject(obj = new global::DataModel.DataModelMeshMetadata(), reader);
			string source_link16 = reader.ReadString(); if (source_link16 != null) obj.source_link = source_link16;
			break;
		case 17:
			if (obj == null) global::ProtoBuf.ProtoReader.NoteObject(obj = new global::DataModel.DataModelMeshMetadata(), reader);
			obj.unlocked = reader.ReadBoolean();
			break;
		case 18:
			if (obj == null) global::ProtoBuf.ProtoReader.NoteObject(obj = new global::DataModel.DataModelMeshMetadata(), reader);
			string localisedDescription18 = reader.ReadString(); if (localisedDescription18 != null) obj.localisedDescription = localisedDescription18;
			break;
		case 19:
			if (obj == null) global::ProtoBuf.ProtoReader.NoteObject(obj = new global::DataModel.DataModelMeshMetadata(), reader);
			obj.cost = reader.ReadInt32();
			break;
		case 20:
			if (obj == null) global::ProtoBuf.ProtoReader.NoteObject(obj = new global::DataModel.DataModelMeshMetadata(), reader);
			string ownerName20 = reader.ReadString(); if (ownerName20 != null) obj.ownerName = ownerName20;
			break;
		case 21:
			if (obj == null) global::ProtoBuf.ProtoReader.NoteObject(obj = new global::DataModel.DataModelMeshMetadata(), reader);
			obj.isOnServer = reader.ReadBoolean();
			break;
		case 22:
			if (obj == null) global::ProtoBuf.ProtoReader.NoteObject(obj = new global::DataModel.DataModelMeshMetadata(), reader);
			obj.isModifiedLocally = reader.ReadBoolean();
			break;
		case 23:
			if (obj == null) global::ProtoBuf.ProtoReader.NoteObject(obj = new global::DataModel.DataModelMeshMetadata(), reader);
			obj.isInVoxelDrawer = reader.ReadBoolean();
			break;
		case 24:
			if (obj == null) global::ProtoBuf.ProtoReader.NoteObject(obj = new global::DataModel.DataModelMeshMetadata(), reader);
			string category24 = reader.ReadString(); if (category24 != null) obj.category = category24;
			break;
		case 25:
			if (obj == null) global::ProtoBuf.ProtoReader.NoteObject(obj = new global::DataModel.DataModelMeshMetadata(), reader);
			string localisedName25 = reader.ReadString(); if (localisedName25 != null) obj.localisedName = localisedName25;
			break;
		case 26:
			if (obj == null) global::ProtoBuf.ProtoReader.NoteObject(obj = new global::DataModel.DataModelMeshMetadata(), reader);
			obj.assetVersion = reader.ReadInt32();
			break;
		case 27:
			if (obj == null) global::ProtoBuf.ProtoReader.NoteObject(obj = new global::DataModel.DataModelMeshMetadata(), reader);
			obj.drawerID = reader.ReadInt32();
			break;
		case 28:
			if (obj == null) global::ProtoBuf.ProtoReader.NoteObject(obj = new global::DataModel.DataModelMeshMetadata(), reader);
			obj.unlockedOn = global::ProtoBuf.BclHelpers.ReadDateTime(reader);
			break;
		// Unknown field numbers are skipped rather than rejected, so data carrying extra fields
		// still loads. The object is still created first so that the method returns an instance.
		default:
			if (obj == null) global::ProtoBuf.ProtoReader.NoteObject(obj = new global::DataModel.DataModelMeshMetadata(), reader);
			reader.SkipField();
			break;
		}
		// A message with no fields at all still yields a new, default-valued object rather than
		// null.
		if (obj == null) global::ProtoBuf.ProtoReader.NoteObject(obj = new global::DataModel.DataModelMeshMetadata(), reader);
		return obj;
	}
	/// <summary>
	/// Writes texture metadata as fields 1 to 8, which is the layout the texture Read below
	/// expects. Only the exact DataModelTextureMetadata type is accepted, and a subclass instance
	/// is reported through ThrowUnexpectedSubtype. Most members are written only when they differ
	/// from their default: null strings, zero integers and false booleans are omitted, and a reader
	/// then leaves those members at their prior or default value.
	/// </summary>
	private static void Write(global::DataModel.DataModelTextureMetadata obj, global::ProtoBuf.ProtoWriter writer) {
		if (!ReferenceEquals(obj.GetType(), typeof(global::DataModel.DataModelTextureMetadata))) global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::DataModel.DataModelTextureMetadata), obj.GetType());
		string textureName1 = obj.textureName; if(textureName1 != null) { global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.String, writer);
		global::ProtoBuf.ProtoWriter.WriteString(textureName1, writer); }
		string uniqueID2 = obj.uniqueID; if(uniqueID2 != null) { global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.String, writer);
		global::ProtoBuf.ProtoWriter.WriteString(uniqueID2, writer); }
		int value3 = obj.ownerID;
		// An ownerID of 0 produces no bytes at all, and reading into a new object yields 0 again
		// through the default.
		if (value3 != 0) { global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.Variant, writer);
		global::ProtoBuf.ProtoWriter.WriteInt32(value3, writer); }
		bool value4 = obj.isPublic;
		// Only true is written, so false round-trips through the member's default.
		if (value4) { global::ProtoBuf.ProtoWriter.WriteFieldHeader(4, global::ProtoBuf.WireType.Variant, writer);
		global::ProtoBuf.ProtoWriter.WriteBoolean(value4, writer); }
		bool value5 = obj.isInDrawer;
		if (value5) { global::ProtoBuf.ProtoWriter.WriteFieldHeader(5, global::ProtoBuf.WireType.Variant, writer);
		global::ProtoBuf.ProtoWriter.WriteBoolean(value5, writer); }
		int value6 = obj.useCount;
		if (value6 != 0) { global::ProtoBuf.ProtoWriter.WriteFieldHeader(6, global::ProtoBuf.WireType.Variant, writer);
		global::ProtoBuf.ProtoWriter.WriteInt32(value6, writer); }
		// Unlike the other members, modificationDate is written unconditionally, so even a default
		// DateTime produces field 7.
		System.DateTime value7 = obj.modificationDate;
		global::ProtoBuf.ProtoWriter.WriteFieldHeader(7, global::ProtoBuf.WireType.String, writer);
		global::ProtoBuf.BclHelpers.WriteDateTime(value7, writer);
		// Tags go out as a repeated field 8 with one header per element, which matches the
		// do-while run that the Read loop consumes.
		string[] tags8 = obj.tags;
		if(tags8 != null)
		{
			for(int i = 0; i < tags8.Length; i++)
            {
                string tagsTmpValue = tags8[i];
                // Null elements are dropped, so the array can shrink on a round trip. For example,
                // {"a", null, "b"} writes 2 entries and reads back as {"a", "b"}.
                if(tagsTmpValue != null)
                {
                    global::ProtoBuf.ProtoWriter.WriteFieldHeader(8, global::ProtoBuf.WireType.String, writer);
                    global::ProtoBuf.ProtoWriter.WriteString(tagsTmpValue, writer);
                }
            }
		}
	}
	/// <summary>
	/// Mirrors the texture Write, mapping fields 1 to 8 back onto the same members. It follows the
	/// same pattern as the mesh Read: merge into a passed object or create one lazily, keep absent
	/// fields unchanged, and skip unknown fields.
	/// </summary>
	private static global::DataModel.DataModelTextureMetadata Read(global::DataModel.DataModelTextureMetadata obj, global::ProtoBuf.ProtoReader reader) {
		int fieldNumber;
		while((fieldNumber = reader.ReadFieldHeader()) > 0) switch(fieldNumber) {
		case 1:
			if (obj == null) global::ProtoBuf.ProtoReader.NoteObject(obj = new global::DataModel.DataModelTextureMetadata(), reader);
			string textureName1 = reader.ReadString(); if (textureName1 != null) obj.textureName = textureName1;
			break;
		case 2:
			if (obj == null) global::ProtoBuf.ProtoReader.NoteObject(obj = new global::DataModel.DataModelTextureMetadata(), reader);
			string uniqueID2 = reader.ReadString(); if (uniqueID2 != null) obj.uniqueID = uniqueID2;
			break;
		case 3:
			if (obj == null) global::ProtoBuf.ProtoReader.NoteObject(obj = new global::DataModel.DataModelTextureMetadata(), reader);
			obj.ownerID = reader.ReadInt32();
			break;
		case 4:
			if (obj == null) global::ProtoBuf.ProtoReader.NoteObject(obj = new global::DataModel.DataModelTextureMetadata(), reader);
			obj.isPublic = reader.ReadBoolean();
			break;
		case 5:
			if (obj == null) global::ProtoBuf.ProtoReader.NoteObject(obj = new global::DataModel.DataModelTextureMetadata(), reader);
			obj.isInDrawer = reader.ReadBoolean();
			break;
		case 6:
			if (obj == null) global::ProtoBuf.ProtoReader.NoteObject(obj = new global::DataModel.DataModelTextureMetadata(), reader);
			obj.useCount = reader.ReadInt32();
			break;
		case 7:
			if (obj == null) global::ProtoBuf.ProtoReader.NoteObject(obj = new global::DataModel.DataModelTextureMetadata(), reader);
			// Field 7 is read with the same BclHelpers DateTime format that Write uses.
			obj.modificationDate = global::ProtoBuf.BclHelpers.ReadDateTime(reader);
			break;
		case 8:
			if (obj == null) global::ProtoBuf.ProtoReader.NoteObject(obj = new global::DataModel.DataModelTextureMetadata(), reader);
			global::DataModel.DataModelTextureMetadata obj8 = obj;
			string[] oldValues = obj8.tags;
			global::System.Collections.Generic.List<string> newValues = new global::System.Collections.Generic.List<string>();
			// The captured number bounds the tag run, so consecutive field-8 headers are gathered
			// into one batch.
			int fieldNumber8 = reader.FieldNumber;
			do
			{
				newValues.Add(reader.ReadString());
			} while(reader.TryReadFieldHeader(fieldNumber8));
			// The tags read in this run are appended after any existing tags. For example, 0
			// existing tags and 2 read produce a 2-slot array, and the old-array copy is skipped
			// because its length is 0.
			int length8 = oldValues == null ? 0 : oldValues.Length, newLength8 = length8 + newValues.Count;
			string[] values8 = new string[newLength8];
			if (length8 != 0) oldValues.CopyTo(values8, 0);
			newValues.CopyTo(values8, length8);
			if (values8 != null) obj8.tags = values8;
			break;
		default:
			if (obj == null) global::ProtoBuf.ProtoReader.NoteObject(obj = new global::DataModel.DataModelTextureMetadata(), reader);
			// Skipping unknown fields keeps data that carries extra fields readable.
			reader.SkipField();
			break;
		}
		// An empty message still returns a new instance rather than null.
		if (obj == null) global::ProtoBuf.ProtoReader.NoteObject(obj = new global::DataModel.DataModelTextureMetadata(), reader);
		return obj;
	}
	/// <summary>
	/// Writes video metadata as fields 1 to 9, which mirrors the video Read below. Fields 1 to 6
	/// follow the same omit-when-default rule as the texture Write, and the exact-type check
	/// rejects subclasses.
	/// </summary>
	private static void Write(global::DataModel.DataModelVideoMetadata obj, global::ProtoBuf.ProtoWriter writer) {
		if (!ReferenceEquals(obj.GetType(), typeof(global::DataModel.DataModelVideoMetadata))) global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::DataModel.DataModelVideoMetadata), obj.GetType());
		string videoName1 = obj.videoName; if(videoName1 != null) { global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.String, writer);
		global::ProtoBuf.ProtoWriter.WriteString(videoName1, writer); }
		string uniqueID2 = obj.uniqueID; if(uniqueID2 != null) { global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.String, writer);
		global::ProtoBuf.ProtoWriter.WriteString(uniqueID2, writer); }
		int value3 = obj.ownerID;
		if (value3 != 0) { global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.Variant, writer);
		global::ProtoBuf.ProtoWriter.WriteInt32(value3, writer); }
		bool value4 = obj.isPublic;
		if (value4) { global::ProtoBuf.ProtoWriter.WriteFieldHeader(4, global::ProtoBuf.WireType.Variant, writer);
		global::ProtoBuf.ProtoWriter.WriteBoolean(value4, writer); }
		bool value5 = obj.isInDrawer;
		if (value5) { global::ProtoBuf.ProtoWriter.WriteFieldHeader(5, global::ProtoBuf.WireType.Variant, writer);
		global::ProtoBuf.ProtoWriter.WriteBoolean(value5, writer); }
		int value6 = obj.useCount;
		if (value6 != 0) { global::ProtoBuf.ProtoWriter.WriteFieldHeader(6, global::ProtoBuf.WireType.Variant, writer);
		global::ProtoBuf.ProtoWriter.WriteInt32(value6, writer); }
		// The two URLs are plain strings in fields 7 and 8 and are omitted when null.
		string videoUrl7 = obj.videoUrl; if(videoUrl7 != null) { global::ProtoBuf.ProtoWriter.WriteFieldHeader(7, global::ProtoBuf.WireType.String, writer);
		global::ProtoBuf.ProtoWriter.WriteString(videoUrl7, writer); }
		string thumbnailUrl8 = obj.thumbnailUrl; if(thumbnailUrl8 != null) { global::ProtoBuf.ProtoWriter.WriteFieldHeader(8, global::ProtoBuf.WireType.String, writer);
		global::ProtoBuf.ProtoWriter.WriteString(thumbnailUrl8, writer); }
		// Tags use field 9 here, unlike field 8 for textures, so each Read must match its own
		// Write's numbering.
		string[] tags9 = obj.tags;
		if(tags9 != null)
		{
			for(int i = 0; i < tags9.Length; i++)
            {
                string tagsTmpValue = tags9[i];
                // As for textures, null tag entries are not written and disappear on a round trip.
                if(tagsTmpValue != null)
                {
                    global::ProtoBuf.ProtoWriter.WriteFieldHeader(9, global::ProtoBuf.WireType.String, writer);
                    global::ProtoBuf.ProtoWriter.WriteString(tagsTmpValue, writer);
                }
            }
		}
	}
	/// <summary>
	/// Reads video metadata for fields 1 to 9 using the same lazy-creation, merge and skip pattern
	/// as the other Read methods.
	/// </summary>
	private static global::DataModel.DataModelVideoMetadata Read(global::DataModel.DataModelVideoMetadata obj, global::ProtoBuf.ProtoReader reader) {
		int fieldNumber;
		while((fieldNumber = reader.ReadFieldHeader()) > 0) switch(fieldNumber) {
		case 1:
			if (obj == null) global::ProtoBuf.ProtoReader.NoteObject(obj = new global::DataModel.DataModelVideoMetadata(), reader);
			string videoName1 = reader.ReadString(); if (videoName1 != null) obj.videoName = videoName1;
			break;
		case 2:
			if (obj == null) global::ProtoBuf.ProtoReader.NoteObject(obj = new global::DataModel.DataModelVideoMetadata(), reader);
			string uniqueID2 = reader.ReadString(); if (uniqueID2 != null) obj.uniqueID = uniqueID2;
			break;
		case 3:
			if (obj == null) global::ProtoBuf.ProtoReader.NoteObject(obj = new global::DataModel.DataModelVideoMetadata(), reader);
			obj.ownerID = reader.ReadInt32();
			break;
		case 4:
			if (obj == null) global::ProtoBuf.ProtoReader.NoteObject(obj = new global::DataModel.DataModelVideoMetadata(), reader);
			obj.isPublic = reader.ReadBoolean();
			break;
		case 5:
			if (obj == null) global::ProtoBuf.ProtoReader.NoteObject(obj = new global::DataModel.DataModelVideoMetadata(), reader);
			obj.isInDrawer = reader.ReadBoolean();
			break;
		case 6:
			if (obj == null) global::ProtoBuf.ProtoReader.NoteObject(obj = new global::DataModel.DataModelVideoMetadata(), reader);
			obj.useCount = reader.ReadInt32();
			break;
		case 7:
			if (obj == null) global::ProtoBuf.ProtoReader.NoteObject(obj = new global::DataModel.DataModelVideoMetadata(), reader);
			// A missing or null URL keeps the member's previous value instead of clearing it.
			string videoUrl7 = reader.ReadString(); if (videoUrl7 != null) obj.videoUrl = videoUrl7;
			break;
		case 8:
			if (obj == null) global::ProtoBuf.ProtoReader.NoteObject(obj = new global::DataModel.DataModelVideoMetadata(), reader);
			string thumbnailUrl8 = reader.ReadString(); if (thumbnailUrl8 != null) obj.thumbnailUrl = thumbnailUrl8;
			break;
		case 9:
			if (obj == null) global::ProtoBuf.ProtoReader.NoteObject(obj = new global::DataModel.DataModelVideoMetadata(), reader);
			global::DataModel.DataModelVideoMetadata obj9 = obj;
			string[] oldValues = obj9.tags;
			global::System.Collections.Generic.List<string> newValues = new global::System.Collections.Generic.List<string>();
			// The number is captured so the loop only continues through consecutive field-9
			// headers.
			int fieldNumber9 = reader.FieldNumber;
			do
			{
				newValues.Add(reader.ReadString());
			} while(reader.TryReadFieldHeader(fieldNumber9));
			// New tags are appended after the existing ones. For example, 1 existing tag and 2
			// read give 3 slots, with the old tag first.
			int length9 = oldValues == null ? 0 : oldValues.Length, newLength9 = length9 + newValues.Count;
			string[] values9 = new string[newLength9];
			if (length9 != 0) oldValues.CopyTo(values9, 0);
			newValues.CopyTo(values9, length9);
			if (values9 != null) obj9.tags = values9;
			break;
		default:
			if (obj == null) global::ProtoBuf.ProtoReader.NoteObject(obj = new global::DataModel.DataModelVideoMetadata(), reader);
			reader.SkipField();
			break;
		}
		// If the stream contains no fields, this line creates the instance so callers always
		// receive an object.
		if (obj == null) global::ProtoBuf.ProtoReader.NoteObject(obj = new global::DataModel.DataModelVideoMetadata(), reader);
		return obj;
	}

}
