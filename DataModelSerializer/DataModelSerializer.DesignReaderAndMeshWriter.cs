/*
 * Decodes design records from protobuf wire data into DataModel objects and encodes mesh records
 * back to wire data, as two members of a partial serializer class derived from protobuf-net's
 * TypeModel. The reader walks field headers one at a time, creates its target the first time any
 * field arrives, and hands each nested message to another Read overload of the same class. The
 * writer emits each populated member of a mesh with its field number and wire type, and calls
 * vector Write overloads for nested messages. Both share one ProtoReader or ProtoWriter with those
 * overloads, so every nested call sits between a paired StartSubItem and EndSubItem.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;
using ProtoBuf.Meta;
public sealed partial class DataModelSerializer : global::ProtoBuf.Meta.TypeModel
{
    /// <summary>
    /// Reads one DataModelDesign message from source and returns the filled instance. When value is
    /// non-null, fields are merged into it: scalars are overwritten, nested messages are read into
    /// the existing objects, and repeated fields are appended. When value is null, a new design is
    /// created, so the result is never null.
    /// </summary>
    private static global::DataModel.DataModelDesign Read(global::DataModel.DataModelDesign value, global::ProtoBuf.ProtoReader source)
	{
		int num;
		// ReadFieldHeader returns the next field number, or zero at the end of the current message
		// or sub-item, which ends the loop. Fields can arrive in any order, and a field seen twice
		// is simply handled twice.
		while ((num = source.ReadFieldHeader()) > 0)
		{
			switch (num)
			{
			case 1:
				// Every case, including the default, repeats this lazy creation, so whichever
				// field comes first builds the target. NoteObject registers the new instance with
				// the reader before any of its fields are set.
				if (value == null)
				{
					global::DataModel.DataModelDesign target = new global::DataModel.DataModelDesign();
					global::ProtoBuf.ProtoReader.NoteObject(target, source);
					// Once value is set, later cases find it non-null and reuse the same instance.
					value = target;
				}
				{
					global::DataModel.DataModelDesign design = value;
					string text = source.ReadString();
					// Only a non-null result replaces globalUID, so a merge into an existing
					// design keeps the old value otherwise. The other string cases follow the same
					// rule.
					if (text != null)
					{
						design.globalUID = text;
					}
				}
				break;
			case 2:
			{
				if (value == null)
				{
					global::DataModel.DataModelDesign target = new global::DataModel.DataModelDesign();
					global::ProtoBuf.ProtoReader.NoteObject(target, source);
					value = target;
				}
				global::DataModel.DataModelDesign design = value;
				// The current data list is passed down so the nested Read can merge into it rather
				// than start from scratch.
				global::DataModel.DataModelShapeBaseList existing = value.data;
				// StartSubItem limits the reader to this length-delimited nested message. The
				// token must be handed back to EndSubItem after the nested Read, or the outer loop
				// would go on reading inside or past the sub-message.
				global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoReader.StartSubItem(source);
				global::DataModel.DataModelShapeBaseList dataModelShapeBaseList = global::DataModelSerializer.Read(existing, source);
				global::ProtoBuf.ProtoReader.EndSubItem(token, source);
				// The nested Read's result, whether the existing list or a new one, is stored only
				// when it is non-null.
				if (dataModelShapeBaseList != null)
				{
					design.data = dataModelShapeBaseList;
				}
				break;
			}
			case 3:
			{
				if (value == null)
				{
					global::DataModel.DataModelDesign target = new global::DataModel.DataModelDesign();
					global::ProtoBuf.ProtoReader.NoteObject(target, source);
					value = target;
				}
				global::DataModel.DataModelDesign design = value;
				string text = source.ReadString();
				if (text != null)
				{
					design.title = text;
				}
				break;
			}
			case 4:
			{
				if (value == null)
				{
					global::DataModel.DataModelDesign target = new global::DataModel.DataModelDesign();
					global::ProtoBuf.ProtoReader.NoteObject(target, source);
					value = target;
				}
				global::DataModel.DataModelDesign design = value;
				string text = source.ReadString();
				if (text != null)
				{
					design.description = text;
				}
				break;
			}
			case 5:
			{
				if (value == null)
				{
					global::DataModel.DataModelDesign target = new global::DataModel.DataModelDesign();
					global::ProtoBuf.ProtoReader.NoteObject(target, source);
					value = target;
				}
				global::DataModel.DataModelDesign design = value;
				string text = source.ReadString();
				if (text != null)
				{
					design.fileName = text;
				}
				break;
			}
			case 6:
				if (value == null)
				{
					global::DataModel.DataModelDesign target = new global::DataModel.DataModelDesign();
					global::ProtoBuf.ProtoReader.NoteObject(target, source);
					value = target;
				}
				{
					global::DataModel.DataModelDesign design = value;
					// Integer, boolean and date fields are assigned without a null check, so the
					// last occurrence of a field number in the stream wins.
					design.authorID = source.ReadInt32();
				}
				break;
			case 7:
			{
				if (value == null)
				{
					global::DataModel.DataModelDesign target = new global::DataModel.DataModelDesign();
					global::ProtoBuf.ProtoReader.NoteObject(target, source);
					value = target;
				}
				global::DataModel.DataModelDesign design = value;
				string text = source.ReadString();
				if (text != null)
				{
					design.authorName = text;
				}
				break;
			}
			case 8:
				if (value == null)
				{
					global::DataModel.DataModelDesign target = new global::DataModel.DataModelDesign();
					global::ProtoBuf.ProtoReader.NoteObject(target, source);
					value = target;
				}
				{
					global::DataModel.DataModelDesign design = value;
					// BclHelpers.ReadDateTime decodes protobuf-net's DateTime encoding from the
					// current field. Field 9 below is read the same way.
					design.creationDate = global::ProtoBuf.BclHelpers.ReadDateTime(source);
				}
				break;
			case 9:
				if (value == null)
				{
					global::DataModel.DataModelDesign target = new global::DataModel.DataModelDesign();
					global::ProtoBuf.ProtoReader.NoteObject(target, source);
					value = target;
				}
				{
					global::DataModel.DataModelDesign design = value;
					design.modificationDate = global::ProtoBuf.BclHelpers.ReadDateTime(source);
				}
				break;
			case 10:
			{
				if (value == null)
				{
					global::DataModel.DataModelDesign target = new global::DataModel.DataModelDesign();
					global::ProtoBuf.ProtoReader.NoteObject(target, source);
					value = target;
				}
				global::DataModel.DataModelDesign design = value;
				// The existing array is kept so that new tags are appended after it rather than
				// replacing it.
				string[] existingTags = design.tags;
				List<string> newTags = new List<string>();
				// The current field number is captured so the loop below keeps consuming entries
				// only while the next header repeats the same field.
				int fieldNumber = source.FieldNumber;
				// The outer loop has already consumed the first entry's header, so the do-while
				// reads one string before TryReadFieldHeader checks for another.
				do
				{
					newTags.Add(source.ReadString());
				}
				while (source.TryReadFieldHeader(fieldNumber));
				// A null existing array counts as length zero, so it needs no copy step.
				int existingLength;
				if (existingTags == null)
				{
					existingLength = 0;
				}
				else
				{
					existingLength = existingTags.Length;
				}
				// Existing tags come first and new ones follow. For example, 2 existing tags and 3
				// new ones give a 5-element array with the new tags at indexes 2 to 4. A later,
				// non-adjacent run of field 10 enters this case again and appends once more.
				string[] tags = new string[existingLength + newTags.Count];
				if (existingLength != 0)
				{
					existingTags.CopyTo(tags, 0);
				}
				newTags.CopyTo(tags, existingLength);
				// tags is always freshly allocated, so this assignment always happens.
				if (tags != null)
				{
					design.tags = tags;
				}
				break;
			}
			case 11:
			{
				if (value == null)
				{
					global::DataModel.DataModelDesign target = new global::DataModel.DataModelDesign();
					global::ProtoBuf.ProtoReader.NoteObject(target, source);
					value = target;
				}
				global::DataModel.DataModelDesign design = value;
				// AppendBytes adds this field's bytes after any bytes snapshotTexture already
				// holds, and starts a new array when it is null. A repeated field 11 therefore
				// concatenates rather than overwrites.
				byte[] snapshot = global::ProtoBuf.ProtoReader.AppendBytes(value.snapshotTexture, source);
				if (snapshot != null)
				{
					design.snapshotTexture = snapshot;
				}
				break;
			}
			case 12:
				if (value == null)
				{
					global::DataModel.DataModelDesign target = new global::DataModel.DataModelDesign();
					global::ProtoBuf.ProtoReader.NoteObject(target, source);
					value = target;
				}
				{
					global::DataModel.DataModelDesign design = value;
					// Fields 12, 25, 26, 38, 47 and 50 are all booleans read with ReadBoolean and
					// assigned directly.
					design.isDeleted = source.ReadBoolean();
				}
				break;
			case 19:
			{
				if (value == null)
				{
					global::DataModel.DataModelDesign target = new global::DataModel.DataModelDesign();
					global::ProtoBuf.ProtoReader.NoteObject(target, source);
					value = target;
				}
				global::DataModel.DataModelDesign design = value;
				// Fields 19 to 23 each read one SerializableColor into the matching color member,
				// passing the current object in so the nested Read can merge into it.
				global::DataModel.SerializableColor existing = value.colorWheels;
				global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoReader.StartSubItem(source);
				// The same Read overload serves all five color fields; only the target member
				// differs between these cases.
				global::DataModel.SerializableColor serializableColor = global::DataModelSerializer.Read(existing, source);
				global::ProtoBuf.ProtoReader.EndSubItem(token, source);
				if (serializableColor != null)
				{
					design.colorWheels = serializableColor;
				}
				break;
			}
			case 20:
			{
				if (value == null)
				{
					global::DataModel.DataModelDesign target = new global::DataModel.DataModelDesign();
					global::ProtoBuf.ProtoReader.NoteObject(target, source);
					value = target;
				}
				global::DataModel.DataModelDesign design = value;
				global::DataModel.SerializableColor existing = value.colorBearings;
				global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoReader.StartSubItem(source);
				global::DataModel.SerializableColor serializableColor = global::DataModelSerializer.Read(existing, source);
				global::ProtoBuf.ProtoReader.EndSubItem(token, source);
				if (serializableColor != null)
				{
					design.colorBearings = serializableColor;
				}
				break;
			}
			case 21:
			{
				if (value == null)
				{
					global::DataModel.DataModelDesign target = new global::DataModel.DataModelDesign();
					global::ProtoBuf.ProtoReader.NoteObject(target, source);
					value = target;
				}
				global::DataModel.DataModelDesign design = value;
				global::DataModel.SerializableColor existing = value.colorTrucks;
				global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoReader.StartSubItem(source);
				global::DataModel.SerializableColor serializableColor = global::DataModelSerializer.Read(existing, source);
				global::ProtoBuf.ProtoReader.EndSubItem(token, source);
				if (serializableColor != null)
				{
					design.colorTrucks = serializableColor;
				}
				break;
			}
			case 22:
			{
				if (value == null)
				{
					global::DataModel.DataModelDesign target = new global::DataModel.DataModelDesign();
					global::ProtoBuf.ProtoReader.NoteObject(target, source);
					value = target;
				}
				global::DataModel.DataModelDesign design = value;
				global::DataModel.SerializableColor existing = value.colorBushings;
				global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoReader.StartSubItem(source);
				global::DataModel.SerializableColor serializableColor = global::DataModelSerializer.Read(existing, source);
				global::ProtoBuf.ProtoReader.EndSubItem(token, source);
				if (serializableColor != null)
				{
					design.colorBushings = serializableColor;
				}
				break;
			}
			case 23:
			{
				if (value == null)
				{
					global::DataModel.DataModelDesign target = new global::DataModel.DataModelDesign();
					global::ProtoBuf.ProtoReader.NoteObject(target, source);
					value = target;
				}
				global::DataModel.DataModelDesign design = value;
				global::DataModel.SerializableColor existing = value.colorBase;
				global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoReader.StartSubItem(source);
				global::DataModel.SerializableColor serializableColor = global::DataModelSerializer.Read(existing, source);
				global::ProtoBuf.ProtoReader.EndSubItem(token, source);
				if (serializableColor != null)
				{
					design.colorBase = serializableColor;
				}
				break;
			}
			case 24:
				if (value == null)
				{
					global::DataModel.DataModelDesign target = new global::DataModel.DataModelDesign();
					global::ProtoBuf.ProtoReader.NoteObject(target, source);
					value = target;
				}
				{
					global::DataModel.DataModelDesign design = value;
					// designType is stored as a plain Int32, with no range check.
					design.designType = source.ReadInt32();
				}
				break;
			case 25:
				if (value == null)
				{
					global::DataModel.DataModelDesign target = new global::DataModel.DataModelDesign();
					global::ProtoBuf.ProtoReader.NoteObject(target, source);
					value = target;
				}
				{
					global::DataModel.DataModelDesign design = value;
					design.isShared = source.ReadBoolean();
				}
				break;
			case 26:
				if (value == null)
				{
					global::DataModel.DataModelDesign target = new global::DataModel.DataModelDesign();
					global::ProtoBuf.ProtoReader.NoteObject(target, source);
					value = target;
				}
				{
					global::DataModel.DataModelDesign design = value;
					design.isCustomisable = source.ReadBoolean();
				}
				break;
			case 27:
			{
				if (value == null)
				{
					global::DataModel.DataModelDesign target = new global::DataModel.DataModelDesign();
					global::ProtoBuf.ProtoReader.NoteObject(target, source);
					value = target;
				}
				global::DataModel.DataModelDesign design = value;
				string text = source.ReadString();
				if (text != null)
				{
					design.otherData = text;
				}
				break;
			}
			case 28:
			{
				if (value == null)
				{
					global::DataModel.DataModelDesign target = new global::DataModel.DataModelDesign();
					global::ProtoBuf.ProtoReader.NoteObject(target, source);
					value = target;
				}
				global::DataModel.DataModelDesign design = value;
				global::DataModel.DataModelDoodle existing = value.doodleData;
				global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoReader.StartSubItem(source);
				// The doodle sub-message is merged the same way as the other nested objects: the
				// current doodleData goes in and a non-null result is stored.
				global::DataModel.DataModelDoodle dataModelDoodle = global::DataModelSerializer.Read(existing, source);
				global::ProtoBuf.ProtoReader.EndSubItem(token, source);
				if (dataModelDoodle != null)
				{
					design.doodleData = dataModelDoodle;
				}
				break;
			}
			case 29:
			{
				if (value == null)
				{
					global::DataModel.DataModelDesign target = new global::DataModel.DataModelDesign();
					global::ProtoBuf.ProtoReader.NoteObject(target, source);
					value = target;
				}
				global::DataModel.DataModelDesign design = value;
				global::DataModel.DataModelCamera existing = value.oldCameraData;
				global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoReader.StartSubItem(source);
				// Field 29 fills oldCameraData and field 36 fills cameraData. Both use the same
				// DataModelCamera overload but write to separate members.
				global::DataModel.DataModelCamera dataModelCamera = global::DataModelSerializer.Read(existing, source);
				global::ProtoBuf.ProtoReader.EndSubItem(token, source);
				if (dataModelCamera != null)
				{
					design.oldCameraData = dataModelCamera;
				}
				break;
			}
			case 30:
			{
				if (value == null)
				{
					global::DataModel.DataModelDesign target = new global::DataModel.DataModelDesign();
					global::ProtoBuf.ProtoReader.NoteObject(target, source);
					value = target;
				}
				global::DataModel.DataModelDesign design = value;
				global::DataModel.SerializableVector3 existing = value.location;
				global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoReader.StartSubItem(source);
				// location is read through the SerializableVector3 overload, the same one the mesh
				// writer below uses for its vector arrays.
				global::DataModel.SerializableVector3 serializableVector = global::DataModelSerializer.Read(existing, source);
				global::ProtoBuf.ProtoReader.EndSubItem(token, source);
				if (serializableVector != null)
				{
					design.location = serializableVector;
				}
				break;
			}
			case 31:
			{
				if (value == null)
				{
					global::DataModel.DataModelDesign target = new global::DataModel.DataModelDesign();
					global::ProtoBuf.ProtoReader.NoteObject(target, source);
					value = target;
				}
				global::DataModel.DataModelDesign design = value;
				string text = source.ReadString();
				if (text != null)
				{
					design.parentUID = text;
				}
				break;
			}
			case 32:
			{
				if (value == null)
				{
					global::DataModel.DataModelDesign target = new global::DataModel.DataModelDesign();
					global::ProtoBuf.ProtoReader.NoteObject(target, source);
					value = target;
				}
				global::DataModel.DataModelDesign design = value;
				string text = source.ReadString();
				if (text != null)
				{
					design.appVersion = text;
				}
				break;
			}
			case 33:
			{
				if (value == null)
				{
					global::DataModel.DataModelDesign target = new global::DataModel.DataModelDesign();
					global::ProtoBuf.ProtoReader.NoteObject(target, source);
					value = target;
				}
				global::DataModel.DataModelDesign design = value;
				global::DataModel.DataModelCharacter existing = value.characterData;
				global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoReader.StartSubItem(source);
				// characterData follows the same merge-into-existing pattern as the other nested
				// fields.
				global::DataModel.DataModelCharacter dataModelCharacter = global::DataModelSerializer.Read(existing, source);
				global::ProtoBuf.ProtoReader.EndSubItem(token, source);
				if (dataModelCharacter != null)
				{
					design.characterData = dataModelCharacter;
				}
				break;
			}
			case 34:
			{
				if (value == null)
				{
					global::DataModel.DataModelDesign target = new global::DataModel.DataModelDesign();
					global::ProtoBuf.ProtoReader.NoteObject(target, source);
					value = target;
				}
				global::DataModel.DataModelDesign design = value;
				string text = source.ReadString();
				if (text != null)
				{
					design.languageCode = text;
				}
				break;
			}
			case 35:
				if (value == null)
				{
					global::DataModel.DataModelDesign target = new global::DataModel.DataModelDesign();
					global::ProtoBuf.ProtoReader.NoteObject(target, source);
					value = target;
				}
				{
					global::DataModel.DataModelDesign design = value;
					// originalList keeps the original reference so a newly created list can be told
					// apart from one that was reused.
					List<global::DataModel.DataModelTag> list = design.tagDatas;
					// originalList keeps the reference the design held on entry, which may be
					// null.
					List<global::DataModel.DataModelTag> originalList;
					if ((originalList = list) == null)
					{
						// A new list is created only when the design has none. Otherwise entries
						// are added to the existing list in place.
						list = new List<global::DataModel.DataModelTag>();
					}
					// As with field 10, reading continues only while the following headers repeat
					// this field number.
					int fieldNumber = source.FieldNumber;
					do
					{
						List<global::DataModel.DataModelTag> tagList = list;
						global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoReader.StartSubItem(source);
						// Each tag is read with a null target, so every entry is a fresh
						// DataModelTag and never a merge into an earlier one.
						global::DataModel.DataModelTag tag = global::DataModelSerializer.Read((global::DataModel.DataModelTag)null, source);
						global::ProtoBuf.ProtoReader.EndSubItem(token, source);
						// Each occurrence of the field adds exactly one entry to the list.
						tagList.Add(tag);
					}
					while (source.TryReadFieldHeader(fieldNumber));
					// Only a newly created list needs assigning, because a reused list already
					// belongs to the design. For example, a design with null tagDatas that reads
					// three tags gets a new three-entry list, while one already holding two tags
					// ends up with five entries in the same list.
					List<global::DataModel.DataModelTag> newList = (originalList != list) ? list : null;
					if (newList != null)
					{
						design.tagDatas = newList;
					}
				}
				break;
			case 36:
			{
				if (value == null)
				{
					global::DataModel.DataModelDesign target = new global::DataModel.DataModelDesign();
					global::ProtoBuf.ProtoReader.NoteObject(target, source);
					value = target;
				}
				global::DataModel.DataModelDesign design = value;
				global::DataModel.DataModelCamera existing = value.cameraData;
				global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoReader.StartSubItem(source);
				global::DataModel.DataModelCamera dataModelCamera = global::DataModelSerializer.Read(existing, source);
				global::ProtoBuf.ProtoReader.EndSubItem(token, source);
				if (dataModelCamera != null)
				{
					design.cameraData = dataModelCamera;
				}
				break;
			}
			case 37:
			{
				if (value == null)
				{
					global::DataModel.DataModelDesign target = new global::DataModel.DataModelDesign();
					global::ProtoBuf.ProtoReader.NoteObject(target, source);
					value = target;
				}
				global::DataModel.DataModelDesign design = value;
				string text = source.ReadString();
				if (text != null)
				{
					design.authorPictureUrl = text;
				}
				break;
			}
			case 38:
				if (value == null)
				{
					global::DataModel.DataModelDesign target = new global::DataModel.DataModelDesign();
					global::ProtoBuf.ProtoReader.NoteObject(target, source);
					value = target;
				}
				{
					global::DataModel.DataModelDesign design = value;
					design.isSyncedWithServer = source.ReadBoolean();
				}
				break;
			case 39:
				if (value == null)
				{
					global::DataModel.DataModelDesign target = new global::DataModel.DataModelDesign();
					global::ProtoBuf.ProtoReader.NoteObject(target, source);
					value = target;
				}
				{
					global::DataModel.DataModelDesign design = value;
					// Field 39 is decoded with the same DateTime reader as fields 8 and 9.
					design.hotScore = global::ProtoBuf.BclHelpers.ReadDateTime(source);
				}
				break;
			case 40:
				if (value == null)
				{
					global::DataModel.DataModelDesign target = new global::DataModel.DataModelDesign();
					global::ProtoBuf.ProtoReader.NoteObject(target, source);
					value = target;
				}
				{
					global::DataModel.DataModelDesign design = value;
					// cost, challengeID and competitionID are all plain Int32 reads that overwrite
					// any earlier value.
					design.cost = source.ReadInt32();
				}
				break;
			case 41:
			{
				if (value == null)
				{
					global::DataModel.DataModelDesign target = new global::DataModel.DataModelDesign();
					global::ProtoBuf.ProtoReader.NoteObject(target, source);
					value = target;
				}
				global::DataModel.DataModelDesign design = value;
				global::DataModel.DataModelHero existing = value.heroData;
				global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoReader.StartSubItem(source);
				// heroData is merged through its own Read overload within a paired sub-item.
				global::DataModel.DataModelHero dataModelHero = global::DataModelSerializer.Read(existing, source);
				global::ProtoBuf.ProtoReader.EndSubItem(token, source);
				if (dataModelHero != null)
				{
					design.heroData = dataModelHero;
				}
				break;
			}
			case 42:
			{
				if (value == null)
				{
					global::DataModel.DataModelDesign target = new global::DataModel.DataModelDesign();
					global::ProtoBuf.ProtoReader.NoteObject(target, source);
					value = target;
				}
				global::DataModel.DataModelDesign design = value;
				string text = source.ReadString();
				if (text != null)
				{
					design.bgColor = text;
				}
				break;
			}
			case 43:
				if (value == null)
				{
					global::DataModel.DataModelDesign target = new global::DataModel.DataModelDesign();
					global::ProtoBuf.ProtoReader.NoteObject(target, source);
					value = target;
				}
				{
					global::DataModel.DataModelDesign design = value;
					design.challengeID = source.ReadInt32();
				}
				break;
			case 44:
			{
				if (value == null)
				{
					global::DataModel.DataModelDesign target = new global::DataModel.DataModelDesign();
					global::ProtoBuf.ProtoReader.NoteObject(target, source);
					value = target;
				}
				global::DataModel.DataModelDesign design = value;
				string text = source.ReadString();
				if (text != null)
				{
					design.challengeTitle = text;
				}
				break;
			}
			case 45:
				if (value == null)
				{
					global::DataModel.DataModelDesign target = new global::DataModel.DataModelDesign();
					global::ProtoBuf.ProtoReader.NoteObject(target, source);
					value = target;
				}
				{
					global::DataModel.DataModelDesign design = value;
					design.competitionID = source.ReadInt32();
				}
				break;
			case 46:
			{
				if (value == null)
				{
					global::DataModel.DataModelDesign target = new global::DataModel.DataModelDesign();
					global::ProtoBuf.ProtoReader.NoteObject(target, source);
					value = target;
				}
				global::DataModel.DataModelDesign design = value;
				string text = source.ReadString();
				if (text != null)
				{
					design.competitionTitle = text;
				}
				break;
			}
			case 47:
				if (value == null)
				{
					global::DataModel.DataModelDesign target = new global::DataModel.DataModelDesign();
					global::ProtoBuf.ProtoReader.NoteObject(target, source);
					value = target;
				}
				{
					global::DataModel.DataModelDesign design = value;
					design.competitionLocked = source.ReadBoolean();
				}
				break;
			case 48:
			{
				if (value == null)
				{
					global::DataModel.DataModelDesign target = new global::DataModel.DataModelDesign();
					global::ProtoBuf.ProtoReader.NoteObject(target, source);
					value = target;
				}
				global::DataModel.DataModelDesign design = value;
				string text = source.ReadString();
				if (text != null)
				{
					design.parentAuthorName = text;
				}
				break;
			}
			case 49:
			{
				if (value == null)
				{
					global::DataModel.DataModelDesign target = new global::DataModel.DataModelDesign();
					global::ProtoBuf.ProtoReader.NoteObject(target, source);
					value = target;
				}
				global::DataModel.DataModelDesign design = value;
				string text = source.ReadString();
				if (text != null)
				{
					design.parentTitle = text;
				}
				break;
			}
			case 50:
				if (value == null)
				{
					global::DataModel.DataModelDesign target = new global::DataModel.DataModelDesign();
					global::ProtoBuf.ProtoReader.NoteObject(target, source);
					value = target;
				}
				{
					global::DataModel.DataModelDesign design = value;
					design.hasReplayData = source.ReadBoolean();
				}
				break;
			// Field numbers with no case, including 13 to 18, go to SkipField. It consumes the
			// field according to its wire type so that the next header lines up. The target is
			// still created, so unknown content alone yields a default design.
			default:
				if (value == null)
				{
					global::DataModel.DataModelDesign target = new global::DataModel.DataModelDesign();
					global::ProtoBuf.ProtoReader.NoteObject(target, source);
					value = target;
				}
				source.SkipField();
				break;
			}
		}
		// Reached when no field arrived at all and no target was passed in. A default design is
		// created here so the method returns a design rather than null.
		if (value == null)
		{
			global::DataModel.DataModelDesign target = new global::DataModel.DataModelDesign();
			global::ProtoBuf.ProtoReader.NoteObject(target, source);
			value = target;
		}
		// Returns either the caller's instance, now merged, or the one created above.
		return value;
	}

    /// <summary>
    /// Writes each populated member of a DataModelMeshBase to dest as numbered protobuf fields,
    /// calling the vector Write overloads for nested messages.
    /// </summary>
    private static void Write(global::DataModel.DataModelMeshBase value, global::ProtoBuf.ProtoWriter dest)
	{
		// Only the exact type is accepted. An instance of any derived type goes to
		// ThrowUnexpectedSubtype, so this overload never writes a subclass as if it were the base
		// type.
		if (value.GetType() != typeof(global::DataModel.DataModelMeshBase))
		{
			global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::DataModel.DataModelMeshBase), value.GetType());
		}
		global::DataModel.SerializableVector3[] vertices = value.vertices;
		// A null array writes nothing. A non-null array writes one field-1 entry per non-null
		// element, each as its own length-delimited sub-message rather than a packed block.
		if (vertices != null)
		{
			for (int i = 0; i < vertices.Length; i++)
			{
				global::DataModel.SerializableVector3 vertex = vertices[i];
				// Null elements produce no output, so fewer entries than vertices.Length can be
				// written. The other vector arrays below follow the same rule.
				if (vertex != null)
				{
					global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.String, dest);
					// StartSubItem with the element begins the length-delimited sub-message, and
					// EndSubItem completes it after the nested Write finishes, so the two calls
					// must stay paired around it.
					global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoWriter.StartSubItem(vertex, dest);
					global::DataModelSerializer.Write(vertex, dest);
					global::ProtoBuf.ProtoWriter.EndSubItem(token, dest);
				}
			}
		}
		global::DataModel.SerializableVector2[] uv = value.uv;
		if (uv != null)
		{
			for (int i = 0; i < uv.Length; i++)
			{
				global::DataModel.SerializableVector2 uvPoint = uv[i];
				if (uvPoint != null)
				{
					// UV points use field 2 and the SerializableVector2 overload. The other arrays
					// here use SerializableVector3.
					global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.String, dest);
					global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoWriter.StartSubItem(uvPoint, dest);
					global::DataModelSerializer.Write(uvPoint, dest);
					global::ProtoBuf.ProtoWriter.EndSubItem(token, dest);
				}
			}
		}
		int[] triangles = value.triangles;
		if (triangles != null)
		{
			// Every index is written, zero included, as a separate varint with its own field-3
			// header. For example, a triangles array of {0, 1, 2} yields three header-and-value
			// pairs.
			for (int i = 0; i < triangles.Length; i++)
			{
				int triangleIndex = triangles[i];
				global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.Variant, dest);
				global::ProtoBuf.ProtoWriter.WriteInt32(triangleIndex, dest);
			}
		}
		global::DataModel.SerializableVector3[] points = value.points;
		if (points != null)
		{
			for (int i = 0; i < points.Length; i++)
			{
				// Fields 4, 5 and 6 (points, inControls, outControls) are written as three
				// independent arrays. The writer does not check that their lengths match.
				global::DataModel.SerializableVector3 point = points[i];
				if (point != null)
				{
					global::ProtoBuf.ProtoWriter.WriteFieldHeader(4, global::ProtoBuf.WireType.String, dest);
					global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoWriter.StartSubItem(point, dest);
					global::DataModelSerializer.Write(point, dest);
					global::ProtoBuf.ProtoWriter.EndSubItem(token, dest);
				}
			}
		}
		global::DataModel.SerializableVector3[] inControls = value.inControls;
		if (inControls != null)
		{
			for (int i = 0; i < inControls.Length; i++)
			{
				global::DataModel.SerializableVector3 inControl = inControls[i];
				if (inControl != null)
				{
					global::ProtoBuf.ProtoWriter.WriteFieldHeader(5, global::ProtoBuf.WireType.String, dest);
					global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoWriter.StartSubItem(inControl, dest);
					global::DataModelSerializer.Write(inControl, dest);
					global::ProtoBuf.ProtoWriter.EndSubItem(token, dest);
				}
			}
		}
		global::DataModel.SerializableVector3[] outControls = value.outControls;
		if (outControls != null)
		{
			for (int i = 0; i < outControls.Length; i++)
			{
				global::DataModel.SerializableVector3 outControl = outControls[i];
				if (outControl != null)
				{
					global::ProtoBuf.ProtoWriter.WriteFieldHeader(6, global::ProtoBuf.WireType.String, dest);
					global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoWriter.StartSubItem(outControl, dest);
					global::DataModelSerializer.Write(outControl, dest);
					global::ProtoBuf.ProtoWriter.EndSubItem(token, dest);
				}
			}
		}
		bool[] natural = value.natural;
		if (natural != null)
		{
			for (int i = 0; i < natural.Length; i++)
			{
				// Each flag is written, false included, as its own field-7 varint.
				bool isNatural = natural[i];
				global::ProtoBuf.ProtoWriter.WriteFieldHeader(7, global::ProtoBuf.WireType.Variant, dest);
				global::ProtoBuf.ProtoWriter.WriteBoolean(isNatural, dest);
			}
		}
		int vertexCount = value.vertexCount;
		// Single values are written only when they differ from their default. A vertexCount of 0
		// is omitted, and a reader that never sees field 8 keeps its own default.
		if (vertexCount != 0)
		{
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(8, global::ProtoBuf.WireType.Variant, dest);
			global::ProtoBuf.ProtoWriter.WriteInt32(vertexCount, dest);
		}
		bool isFilled = value.isFilled;
		// A false isFilled is omitted for the same reason, so only true ever appears as field 9.
		if (isFilled)
		{
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(9, global::ProtoBuf.WireType.Variant, dest);
			global::ProtoBuf.ProtoWriter.WriteBoolean(isFilled, dest);
		}
		float initialScale = value.initialScale;
		// initialScale uses Fixed32, a four-byte encoding. 0f is skipped, and so is -0f because
		// -0f equals 0f, while NaN compares unequal to 0f and is written.
		if (initialScale != 0f)
		{
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(10, global::ProtoBuf.WireType.Fixed32, dest);
			global::ProtoBuf.ProtoWriter.WriteSingle(initialScale, dest);
		}
		global::DataModel.SerializableVector3[] normals = value.normals;
		if (normals != null)
		{
			for (int i = 0; i < normals.Length; i++)
			{
				global::DataModel.SerializableVector3 normal = normals[i];
				if (normal != null)
				{
					// Normals use field 11, after the scalar fields 8 to 10. Field numbers follow
					// the order in which members are written, not how they are grouped in the
					// type.
					global::ProtoBuf.ProtoWriter.WriteFieldHeader(11, global::ProtoBuf.WireType.String, dest);
					global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoWriter.StartSubItem(normal, dest);
					global::DataModelSerializer.Write(normal, dest);
					global::ProtoBuf.ProtoWriter.EndSubItem(token, dest);
				}
			}
		}
		global::DataModel.SerializableVector3[] attachmentPoints = value.attachmentPoints;
		if (attachmentPoints != null)
		{
			for (int i = 0; i < attachmentPoints.Length; i++)
			{
				global::DataModel.SerializableVector3 attachmentPoint = attachmentPoints[i];
				if (attachmentPoint != null)
				{
					// Attachment points and rotations use fields 20 and 21 and voxel data uses 30.
					// No numbers between 12 and 19 or between 22 and 29 are written here.
					global::ProtoBuf.ProtoWriter.WriteFieldHeader(20, global::ProtoBuf.WireType.String, dest);
					global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoWriter.StartSubItem(attachmentPoint, dest);
					global::DataModelSerializer.Write(attachmentPoint, dest);
					global::ProtoBuf.ProtoWriter.EndSubItem(token, dest);
				}
			}
		}
		global::DataModel.SerializableVector3[] attachmentRotations = value.attachmentRotations;
		if (attachmentRotations != null)
		{
			for (int i = 0; i < attachmentRotations.Length; i++)
			{
				global::DataModel.SerializableVector3 attachmentRotation = attachmentRotations[i];
				if (attachmentRotation != null)
				{
					global::ProtoBuf.ProtoWriter.WriteFieldHeader(21, global::ProtoBuf.WireType.String, dest);
					global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoWriter.StartSubItem(attachmentRotation, dest);
					global::DataModelSerializer.Write(attachmentRotation, dest);
					global::ProtoBuf.ProtoWriter.EndSubItem(token, dest);
				}
			}
		}
		byte[] voxelData = value.voxelData;
		// voxelData is written as one length-delimited field with no per-element headers. An empty
		// but non-null array still writes field 30 with length zero, unlike a null array, which
		// writes nothing.
		if (voxelData != null)
		{
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(30, global::ProtoBuf.WireType.String, dest);
			global::ProtoBuf.ProtoWriter.WriteBytes(voxelData, dest);
		}
	}

}
