using System;
using System.Collections.Generic;
using ProtoBuf;
using ProtoBuf.Meta;
public sealed partial class DataModelSerializer : global::ProtoBuf.Meta.TypeModel
{
    /// <summary>
    /// Merges protobuf fields into an existing design, or into a new one created on the first
    /// field. It never returns null. Each field number matches a member, and unknown numbers are
    /// skipped.
    /// </summary>
    private static global::DataModel.DataModelDesign Read(global::DataModel.DataModelDesign value, global::ProtoBuf.ProtoReader source)
	{
		int num;
		// ReadFieldHeader returns 0 at the end of the current message or sub-item, which ends the
		// loop.
		while ((num = source.ReadFieldHeader()) > 0)
		{
			switch (num)
			{
			case 1:
				// Every case creates the target lazily, so a stream holding only unknown fields
				// still produces an object.
				if (value == null)
				{
					global::DataModel.DataModelDesign target = new global::DataModel.DataModelDesign();
					// NoteObject registers the new instance with the reader before any member is
					// filled, so reference tracking can resolve it.
					global::ProtoBuf.ProtoReader.NoteObject(target, source);
					value = target;
				}
				{
					global::DataModel.DataModelDesign target3 = value;
					string text = source.ReadString();
					// A null string keeps the value already on the target instead of overwriting
					// it.
					if (text != null)
					{
						target3.globalUID = text;
					}
				}
				break;
			case 2:
			{
				if (value == null)
				{
					global::DataModel.DataModelDesign target4 = new global::DataModel.DataModelDesign();
					global::ProtoBuf.ProtoReader.NoteObject(target4, source);
					value = target4;
				}
				global::DataModel.DataModelDesign obj3 = value;
				// The existing value is handed to the nested Read, so a second occurrence of field
				// 2 merges into the same list object rather than replacing it.
				global::DataModel.DataModelShapeBaseList target5 = value.data;
				// StartSubItem and EndSubItem must bracket the nested read. Without them the
				// nested loop would read past its length prefix into this message's fields.
				global::ProtoBuf.SubItemToken token3 = global::ProtoBuf.ProtoReader.StartSubItem(source);
				global::DataModel.DataModelShapeBaseList dataModelShapeBaseList = global::DataModelSerializer.Read(target5, source);
				global::ProtoBuf.ProtoReader.EndSubItem(token3, source);
				// A null result leaves the current member untouched.
				if (dataModelShapeBaseList != null)
				{
					obj3.data = dataModelShapeBaseList;
				}
				break;
			}
			case 3:
			{
				if (value == null)
				{
					global::DataModel.DataModelDesign target6 = new global::DataModel.DataModelDesign();
					global::ProtoBuf.ProtoReader.NoteObject(target6, source);
					value = target6;
				}
				global::DataModel.DataModelDesign target7 = value;
				string text2 = source.ReadString();
				if (text2 != null)
				{
					target7.title = text2;
				}
				break;
			}
			case 4:
			{
				if (value == null)
				{
					global::DataModel.DataModelDesign target8 = new global::DataModel.DataModelDesign();
					global::ProtoBuf.ProtoReader.NoteObject(target8, source);
					value = target8;
				}
				global::DataModel.DataModelDesign target9 = value;
				string text3 = source.ReadString();
				if (text3 != null)
				{
					target9.description = text3;
				}
				break;
			}
			case 5:
			{
				if (value == null)
				{
					global::DataModel.DataModelDesign target10 = new global::DataModel.DataModelDesign();
					global::ProtoBuf.ProtoReader.NoteObject(target10, source);
					value = target10;
				}
				global::DataModel.DataModelDesign target11 = value;
				string text4 = source.ReadString();
				if (text4 != null)
				{
					target11.fileName = text4;
				}
				break;
			}
			case 6:
				if (value == null)
				{
					global::DataModel.DataModelDesign target12 = new global::DataModel.DataModelDesign();
					global::ProtoBuf.ProtoReader.NoteObject(target12, source);
					value = target12;
				}
				{
					global::DataModel.DataModelDesign design = value;
					design.authorID = source.ReadInt32();
				}
				break;
			case 7:
			{
				if (value == null)
				{
					global::DataModel.DataModelDesign target13 = new global::DataModel.DataModelDesign();
					global::ProtoBuf.ProtoReader.NoteObject(target13, source);
					value = target13;
				}
				global::DataModel.DataModelDesign target14 = value;
				string text5 = source.ReadString();
				if (text5 != null)
				{
					target14.authorName = text5;
				}
				break;
			}
			case 8:
				if (value == null)
				{
					global::DataModel.DataModelDesign target15 = new global::DataModel.DataModelDesign();
					global::ProtoBuf.ProtoReader.NoteObject(target15, source);
					value = target15;
				}
				{
					global::DataModel.DataModelDesign design = value;
					// ReadDateTime decodes the protobuf-net DateTime encoding, not a raw integer.
					design.creationDate = global::ProtoBuf.BclHelpers.ReadDateTime(source);
				}
				break;
			case 9:
				if (value == null)
				{
					global::DataModel.DataModelDesign target16 = new global::DataModel.DataModelDesign();
					global::ProtoBuf.ProtoReader.NoteObject(target16, source);
					value = target16;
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
					global::DataModel.DataModelDesign target17 = new global::DataModel.DataModelDesign();
					global::ProtoBuf.ProtoReader.NoteObject(target17, source);
					value = target17;
				}
				global::DataModel.DataModelDesign dataModelDesign = value;
				// Repeated strings are appended to any tags already on the object, never replacing
				// them. Two existing tags plus three read in this run give a five-element array,
				// with the old tags first.
				string[] existingTags = dataModelDesign.tags;
				List<string> list3 = new List<string>();
				// The field number is captured so consecutive entries with the same number are
				// consumed in one pass. An interleaved field would start a new run and append
				// again.
				int fieldNumber3 = source.FieldNumber;
				do
				{
					// Each tag becomes one array element, including empty strings.
					list3.Add(source.ReadString());
				}
				while (source.TryReadFieldHeader(fieldNumber3));
				string[] oldTags = existingTags;
				int num2;
				if (existingTags == null)
				{
					num2 = 0;
				}
				else
				{
					num2 = oldTags.Length;
				}
				// fieldNumber3 is reused here to hold the count of existing tags, which is the
				// offset where the new tags are copied.
				fieldNumber3 = num2;
				string[] array5 = new string[fieldNumber3 + list3.Count];
				if (fieldNumber3 != 0)
				{
					// Existing tags are copied only when there are some, so a null array is
					// treated as empty.
					existingTags.CopyTo(array5, 0);
				}
				list3.CopyTo(array5, fieldNumber3);
				string[] array6 = array5;
				// array5 is always freshly allocated, so this assignment always happens.
				if (array5 != null)
				{
					dataModelDesign.tags = array6;
				}
				break;
			}
			case 11:
			{
				if (value == null)
				{
					global::DataModel.DataModelDesign target18 = new global::DataModel.DataModelDesign();
					global::ProtoBuf.ProtoReader.NoteObject(target18, source);
					value = target18;
				}
				global::DataModel.DataModelDesign target19 = value;
				// AppendBytes concatenates onto any existing snapshot bytes. A repeated field 11
				// therefore extends the image rather than replacing it.
				byte[] array7 = global::ProtoBuf.ProtoReader.AppendBytes(value.snapshotTexture, source);
				if (array7 != null)
				{
					target19.snapshotTexture = array7;
				}
				break;
			}
			case 12:
				if (value == null)
				{
					global::DataModel.DataModelDesign target20 = new global::DataModel.DataModelDesign();
					global::ProtoBuf.ProtoReader.NoteObject(target20, source);
					value = target20;
				}
				{
					global::DataModel.DataModelDesign design = value;
					design.isDeleted = source.ReadBoolean();
				}
				break;
			case 19:
			{
				if (value == null)
				{
					global::DataModel.DataModelDesign target21 = new global::DataModel.DataModelDesign();
					global::ProtoBuf.ProtoReader.NoteObject(target21, source);
					value = target21;
				}
				global::DataModel.DataModelDesign obj7 = value;
				// Colour sub-messages merge into the existing SerializableColor when one is
				// present.
				global::DataModel.SerializableColor target22 = value.colorWheels;
				global::ProtoBuf.SubItemToken token7 = global::ProtoBuf.ProtoReader.StartSubItem(source);
				global::DataModel.SerializableColor serializableColor = global::DataModelSerializer.Read(target22, source);
				global::ProtoBuf.ProtoReader.EndSubItem(token7, source);
				if (serializableColor != null)
				{
					obj7.colorWheels = serializableColor;
				}
				break;
			}
			case 20:
			{
				if (value == null)
				{
					global::DataModel.DataModelDesign target23 = new global::DataModel.DataModelDesign();
					global::ProtoBuf.ProtoReader.NoteObject(target23, source);
					value = target23;
				}
				global::DataModel.DataModelDesign obj8 = value;
				global::DataModel.SerializableColor target24 = value.colorBearings;
				global::ProtoBuf.SubItemToken token8 = global::ProtoBuf.ProtoReader.StartSubItem(source);
				global::DataModel.SerializableColor serializableColor2 = global::DataModelSerializer.Read(target24, source);
				global::ProtoBuf.ProtoReader.EndSubItem(token8, source);
				if (serializableColor2 != null)
				{
					obj8.colorBearings = serializableColor2;
				}
				break;
			}
			case 21:
			{
				if (value == null)
				{
					global::DataModel.DataModelDesign target25 = new global::DataModel.DataModelDesign();
					global::ProtoBuf.ProtoReader.NoteObject(target25, source);
					value = target25;
				}
				global::DataModel.DataModelDesign obj9 = value;
				global::DataModel.SerializableColor target26 = value.colorTrucks;
				global::ProtoBuf.SubItemToken token9 = global::ProtoBuf.ProtoReader.StartSubItem(source);
				global::DataModel.SerializableColor serializableColor3 = global::DataModelSerializer.Read(target26, source);
				global::ProtoBuf.ProtoReader.EndSubItem(token9, source);
				if (serializableColor3 != null)
				{
					obj9.colorTrucks = serializableColor3;
				}
				break;
			}
			case 22:
			{
				if (value == null)
				{
					global::DataModel.DataModelDesign target27 = new global::DataModel.DataModelDesign();
					global::ProtoBuf.ProtoReader.NoteObject(target27, source);
					value = target27;
				}
				global::DataModel.DataModelDesign obj10 = value;
				global::DataModel.SerializableColor target28 = value.colorBushings;
				global::ProtoBuf.SubItemToken token10 = global::ProtoBuf.ProtoReader.StartSubItem(source);
				global::DataModel.SerializableColor serializableColor4 = global::DataModelSerializer.Read(target28, source);
				global::ProtoBuf.ProtoReader.EndSubItem(token10, source);
				if (serializableColor4 != null)
				{
					obj10.colorBushings = serializableColor4;
				}
				break;
			}
			case 23:
			{
				if (value == null)
				{
					global::DataModel.DataModelDesign target29 = new global::DataModel.DataModelDesign();
					global::ProtoBuf.ProtoReader.NoteObject(target29, source);
					value = target29;
				}
				global::DataModel.DataModelDesign obj11 = value;
				global::DataModel.SerializableColor target30 = value.colorBase;
				global::ProtoBuf.SubItemToken token11 = global::ProtoBuf.ProtoReader.StartSubItem(source);
				global::DataModel.SerializableColor serializableColor5 = global::DataModelSerializer.Read(target30, source);
				global::ProtoBuf.ProtoReader.EndSubItem(token11, source);
				if (serializableColor5 != null)
				{
					obj11.colorBase = serializableColor5;
				}
				break;
			}
			case 24:
				if (value == null)
				{
					global::DataModel.DataModelDesign target31 = new global::DataModel.DataModelDesign();
					global::ProtoBuf.ProtoReader.NoteObject(target31, source);
					value = target31;
				}
				{
					global::DataModel.DataModelDesign design = value;
					design.designType = source.ReadInt32();
				}
				break;
			case 25:
				if (value == null)
				{
					global::DataModel.DataModelDesign target32 = new global::DataModel.DataModelDesign();
					global::ProtoBuf.ProtoReader.NoteObject(target32, source);
					value = target32;
				}
				{
					global::DataModel.DataModelDesign design = value;
					design.isShared = source.ReadBoolean();
				}
				break;
			case 26:
				if (value == null)
				{
					global::DataModel.DataModelDesign target33 = new global::DataModel.DataModelDesign();
					global::ProtoBuf.ProtoReader.NoteObject(target33, source);
					value = target33;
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
					global::DataModel.DataModelDesign target34 = new global::DataModel.DataModelDesign();
					global::ProtoBuf.ProtoReader.NoteObject(target34, source);
					value = target34;
				}
				global::DataModel.DataModelDesign target35 = value;
				string text6 = source.ReadString();
				if (text6 != null)
				{
					target35.otherData = text6;
				}
				break;
			}
			case 28:
			{
				if (value == null)
				{
					global::DataModel.DataModelDesign target36 = new global::DataModel.DataModelDesign();
					global::ProtoBuf.ProtoReader.NoteObject(target36, source);
					value = target36;
				}
				global::DataModel.DataModelDesign obj17 = value;
				// Doodle data is merged the same way as the other nested objects, reusing the
				// current instance.
				global::DataModel.DataModelDoodle target37 = value.doodleData;
				global::ProtoBuf.SubItemToken token15 = global::ProtoBuf.ProtoReader.StartSubItem(source);
				global::DataModel.DataModelDoodle dataModelDoodle = global::DataModelSerializer.Read(target37, source);
				global::ProtoBuf.ProtoReader.EndSubItem(token15, source);
				if (dataModelDoodle != null)
				{
					obj17.doodleData = dataModelDoodle;
				}
				break;
			}
			case 29:
			{
				if (value == null)
				{
					global::DataModel.DataModelDesign target38 = new global::DataModel.DataModelDesign();
					global::ProtoBuf.ProtoReader.NoteObject(target38, source);
					value = target38;
				}
				global::DataModel.DataModelDesign obj18 = value;
				// oldCameraData (field 29) and cameraData (field 36) are separate members read by
				// the same camera reader.
				global::DataModel.DataModelCamera target39 = value.oldCameraData;
				global::ProtoBuf.SubItemToken token16 = global::ProtoBuf.ProtoReader.StartSubItem(source);
				global::DataModel.DataModelCamera dataModelCamera = global::DataModelSerializer.Read(target39, source);
				global::ProtoBuf.ProtoReader.EndSubItem(token16, source);
				if (dataModelCamera != null)
				{
					obj18.oldCameraData = dataModelCamera;
				}
				break;
			}
			case 30:
			{
				if (value == null)
				{
					global::DataModel.DataModelDesign target40 = new global::DataModel.DataModelDesign();
					global::ProtoBuf.ProtoReader.NoteObject(target40, source);
					value = target40;
				}
				global::DataModel.DataModelDesign obj19 = value;
				global::DataModel.SerializableVector3 target41 = value.location;
				global::ProtoBuf.SubItemToken token17 = global::ProtoBuf.ProtoReader.StartSubItem(source);
				global::DataModel.SerializableVector3 serializableVector = global::DataModelSerializer.Read(target41, source);
				global::ProtoBuf.ProtoReader.EndSubItem(token17, source);
				if (serializableVector != null)
				{
					obj19.location = serializableVector;
				}
				break;
			}
			case 31:
			{
				if (value == null)
				{
					global::DataModel.DataModelDesign target42 = new global::DataModel.DataModelDesign();
					global::ProtoBuf.ProtoReader.NoteObject(target42, source);
					value = target42;
				}
				global::DataModel.DataModelDesign target43 = value;
				string text7 = source.ReadString();
				if (text7 != null)
				{
					target43.parentUID = text7;
				}
				break;
			}
			case 32:
			{
				if (value == null)
				{
					global::DataModel.DataModelDesign target44 = new global::DataModel.DataModelDesign();
					global::ProtoBuf.ProtoReader.NoteObject(target44, source);
					value = target44;
				}
				global::DataModel.DataModelDesign target45 = value;
				string text8 = source.ReadString();
				if (text8 != null)
				{
					target45.appVersion = text8;
				}
				break;
			}
			case 33:
			{
				if (value == null)
				{
					global::DataModel.DataModelDesign target46 = new global::DataModel.DataModelDesign();
					global::ProtoBuf.ProtoReader.NoteObject(target46, source);
					value = target46;
				}
				global::DataModel.DataModelDesign obj22 = value;
				global::DataModel.DataModelCharacter target47 = value.characterData;
				global::ProtoBuf.SubItemToken token20 = global::ProtoBuf.ProtoReader.StartSubItem(source);
				global::DataModel.DataModelCharacter dataModelCharacter = global::DataModelSerializer.Read(target47, source);
				global::ProtoBuf.ProtoReader.EndSubItem(token20, source);
				if (dataModelCharacter != null)
				{
					obj22.characterData = dataModelCharacter;
				}
				break;
			}
			case 34:
			{
				if (value == null)
				{
					global::DataModel.DataModelDesign target48 = new global::DataModel.DataModelDesign();
					global::ProtoBuf.ProtoReader.NoteObject(target48, source);
					value = target48;
				}
				global::DataModel.DataModelDesign target49 = value;
				string text9 = source.ReadString();
				if (text9 != null)
				{
					target49.languageCode = text9;
				}
				break;
			}
			case 35:
				if (value == null)
				{
					global::DataModel.DataModelDesign target50 = new global::DataModel.DataModelDesign();
					global::ProtoBuf.ProtoReader.NoteObject(target50, source);
					value = target50;
				}
				{
					global::DataModel.DataModelDesign dataModelDesign2 = value;
					// list2 keeps the original reference so a newly created list can be told apart
					// from one that was reused.
					List<global::DataModel.DataModelTag> list = dataModelDesign2.tagDatas;
					List<global::DataModel.DataModelTag> list2;
					if ((list2 = list) == null)
					{
						// A list is allocated only when the design has none. Otherwise entries are
						// added in place to the existing list.
						list = new List<global::DataModel.DataModelTag>();
					}
					int fieldNumber7 = source.FieldNumber;
					do
					{
						List<global::DataModel.DataModelTag> tagList = list;
						global::ProtoBuf.SubItemToken token21 = global::ProtoBuf.ProtoReader.StartSubItem(source);
						// Each tag is read with a null target, so every entry becomes a new
						// DataModelTag rather than merging into an earlier one.
						global::DataModel.DataModelTag tag = global::DataModelSerializer.Read((global::DataModel.DataModelTag)null, source);
						global::ProtoBuf.ProtoReader.EndSubItem(token21, source);
						tagList.Add(tag);
					}
					while (source.TryReadFieldHeader(fieldNumber7));
					// The list is written back only when it was newly created. An existing list
					// already holds the added tags.
					List<global::DataModel.DataModelTag> newList = (list2 != list) ? list : null;
					if (newList != null)
					{
						dataModelDesign2.tagDatas = newList;
					}
				}
				break;
			case 36:
			{
				if (value == null)
				{
					global::DataModel.DataModelDesign target51 = new global::DataModel.DataModelDesign();
					global::ProtoBuf.ProtoReader.NoteObject(target51, source);
					value = target51;
				}
				global::DataModel.DataModelDesign obj26 = value;
				global::DataModel.DataModelCamera target52 = value.cameraData;
				global::ProtoBuf.SubItemToken token24 = global::ProtoBuf.ProtoReader.StartSubItem(source);
				global::DataModel.DataModelCamera dataModelCamera2 = global::DataModelSerializer.Read(target52, source);
				global::ProtoBuf.ProtoReader.EndSubItem(token24, source);
				if (dataModelCamera2 != null)
				{
					obj26.cameraData = dataModelCamera2;
				}
				break;
			}
			case 37:
			{
				if (value == null)
				{
					global::DataModel.DataModelDesign target53 = new global::DataModel.DataModelDesign();
					global::ProtoBuf.ProtoReader.NoteObject(target53, source);
					value = target53;
				}
				global::DataModel.DataModelDesign target54 = value;
				string text10 = source.ReadString();
				if (text10 != null)
				{
					target54.authorPictureUrl = text10;
				}
				break;
			}
			case 38:
				if (value == null)
				{
					global::DataModel.DataModelDesign target55 = new global::DataModel.DataModelDesign();
					global::ProtoBuf.ProtoReader.NoteObject(target55, source);
					value = target55;
				}
				{
					global::DataModel.DataModelDesign design = value;
					design.isSyncedWithServer = source.ReadBoolean();
				}
				break;
			case 39:
				if (value == null)
				{
					global::DataModel.DataModelDesign target56 = new global::DataModel.DataModelDesign();
					global::ProtoBuf.ProtoReader.NoteObject(target56, source);
					value = target56;
				}
				{
					global::DataModel.DataModelDesign design = value;
					// hotScore is decoded with the DateTime reader, matching how it is stored.
					design.hotScore = global::ProtoBuf.BclHelpers.ReadDateTime(source);
				}
				break;
			case 40:
				if (value == null)
				{
					global::DataModel.DataModelDesign target57 = new global::DataModel.DataModelDesign();
					global::ProtoBuf.ProtoReader.NoteObject(target57, source);
					value = target57;
				}
				{
					global::DataModel.DataModelDesign design = value;
					design.cost = source.ReadInt32();
				}
				break;
			case 41:
			{
				if (value == null)
				{
					global::DataModel.DataModelDesign target58 = new global::DataModel.DataModelDesign();
					global::ProtoBuf.ProtoReader.NoteObject(target58, source);
					value = target58;
				}
				global::DataModel.DataModelDesign obj29 = value;
				global::DataModel.DataModelHero target59 = value.heroData;
				global::ProtoBuf.SubItemToken token28 = global::ProtoBuf.ProtoReader.StartSubItem(source);
				global::DataModel.DataModelHero dataModelHero = global::DataModelSerializer.Read(target59, source);
				global::ProtoBuf.ProtoReader.EndSubItem(token28, source);
				if (dataModelHero != null)
				{
					obj29.heroData = dataModelHero;
				}
				break;
			}
			case 42:
			{
				if (value == null)
				{
					global::DataModel.DataModelDesign target60 = new global::DataModel.DataModelDesign();
					global::ProtoBuf.ProtoReader.NoteObject(target60, source);
					value = target60;
				}
				global::DataModel.DataModelDesign target61 = value;
				string text11 = source.ReadString();
				if (text11 != null)
				{
					target61.bgColor = text11;
				}
				break;
			}
			case 43:
				if (value == null)
				{
					global::DataModel.DataModelDesign target62 = new global::DataModel.DataModelDesign();
					global::ProtoBuf.ProtoReader.NoteObject(target62, source);
					value = target62;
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
					global::DataModel.DataModelDesign target63 = new global::DataModel.DataModelDesign();
					global::ProtoBuf.ProtoReader.NoteObject(target63, source);
					value = target63;
				}
				global::DataModel.DataModelDesign target64 = value;
				string text12 = source.ReadString();
				if (text12 != null)
				{
					target64.challengeTitle = text12;
				}
				break;
			}
			case 45:
				if (value == null)
				{
					global::DataModel.DataModelDesign target65 = new global::DataModel.DataModelDesign();
					global::ProtoBuf.ProtoReader.NoteObject(target65, source);
					value = target65;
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
					global::DataModel.DataModelDesign target66 = new global::DataModel.DataModelDesign();
					global::ProtoBuf.ProtoReader.NoteObject(target66, source);
					value = target66;
				}
				global::DataModel.DataModelDesign target67 = value;
				string text13 = source.ReadString();
				if (text13 != null)
				{
					target67.competitionTitle = text13;
				}
				break;
			}
			case 47:
				if (value == null)
				{
					global::DataModel.DataModelDesign target68 = new global::DataModel.DataModelDesign();
					global::ProtoBuf.ProtoReader.NoteObject(target68, source);
					value = target68;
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
					global::DataModel.DataModelDesign target69 = new global::DataModel.DataModelDesign();
					global::ProtoBuf.ProtoReader.NoteObject(target69, source);
					value = target69;
				}
				global::DataModel.DataModelDesign target70 = value;
				string text14 = source.ReadString();
				if (text14 != null)
				{
					target70.parentAuthorName = text14;
				}
				break;
			}
			case 49:
			{
				if (value == null)
				{
					global::DataModel.DataModelDesign target71 = new global::DataModel.DataModelDesign();
					global::ProtoBuf.ProtoReader.NoteObject(target71, source);
					value = target71;
				}
				global::DataModel.DataModelDesign target72 = value;
				string text15 = source.ReadString();
				if (text15 != null)
				{
					target72.parentTitle = text15;
				}
				break;
			}
			case 50:
				if (value == null)
				{
					global::DataModel.DataModelDesign target73 = new global::DataModel.DataModelDesign();
					global::ProtoBuf.ProtoReader.NoteObject(target73, source);
					value = target73;
				}
				{
					global::DataModel.DataModelDesign design = value;
					design.hasReplayData = source.ReadBoolean();
				}
				break;
			// Unknown field numbers, including the unused 13 to 18, are skipped. This lets streams
			// with extra fields still load.
			default:
				if (value == null)
				{
					global::DataModel.DataModelDesign target74 = new global::DataModel.DataModelDesign();
					global::ProtoBuf.ProtoReader.NoteObject(target74, source);
					value = target74;
				}
				source.SkipField();
				break;
			}
		}
		// An empty message still yields a fresh registered design, so callers never receive null.
		if (value == null)
		{
			global::DataModel.DataModelDesign target75 = new global::DataModel.DataModelDesign();
			global::ProtoBuf.ProtoReader.NoteObject(target75, source);
			value = target75;
		}
		return value;
	}

    /// <summary>
    /// Writes mesh fields as protobuf. Empty arrays, null arrays and default scalars emit nothing,
    /// so a reader sees the type's defaults for them.
    /// </summary>
    private static void Write(global::DataModel.DataModelMeshBase value, global::ProtoBuf.ProtoWriter dest)
	{
		// Only the exact type DataModelMeshBase is accepted. A subclass throws instead of being
		// written with its extra members silently dropped.
		if (value.GetType() != typeof(global::DataModel.DataModelMeshBase))
		{
			global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::DataModel.DataModelMeshBase), value.GetType());
		}
		global::DataModel.SerializableVector3[] vertices = value.vertices;
		if (vertices != null)
		{
			global::DataModel.SerializableVector3[] array = vertices;
			for (int i = 0; i < array.Length; i++)
			{
				global::DataModel.SerializableVector3 serializableVector = array[i];
				// Null elements are skipped. An array of 4 vertices with one null writes 3
				// entries, so indices shift on reload.
				if (serializableVector != null)
				{
					// Each vector is a length-delimited sub-message (WireType.String) under the
					// same repeated field number.
					global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.String, dest);
					// StartSubItem reserves the length prefix, and EndSubItem fills it in after
					// the nested Write.
					global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoWriter.StartSubItem(serializableVector, dest);
					global::DataModelSerializer.Write(serializableVector, dest);
					global::ProtoBuf.ProtoWriter.EndSubItem(token, dest);
				}
			}
		}
		global::DataModel.SerializableVector2[] uv = value.uv;
		if (uv != null)
		{
			global::DataModel.SerializableVector2[] array2 = uv;
			for (int j = 0; j < array2.Length; j++)
			{
				global::DataModel.SerializableVector2 serializableVector2 = array2[j];
				if (serializableVector2 != null)
				{
					// Each UV entry is written the same way as the vertices, and null entries are
					// dropped here too.
					global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.String, dest);
					global::ProtoBuf.SubItemToken token2 = global::ProtoBuf.ProtoWriter.StartSubItem(serializableVector2, dest);
					global::DataModelSerializer.Write(serializableVector2, dest);
					global::ProtoBuf.ProtoWriter.EndSubItem(token2, dest);
				}
			}
		}
		// Triangle indices are written unpacked, with one header per value. Six indices give six
		// field-3 entries.
		int[] triangles = value.triangles;
		if (triangles != null)
		{
			int[] array3 = triangles;
			for (int k = 0; k < array3.Length; k++)
			{
				int num = array3[k];
				global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.Variant, dest);
				// WriteInt32 on a negative index takes ten bytes as a varint.
				global::ProtoBuf.ProtoWriter.WriteInt32(num, dest);
			}
		}
		// Control points use fields 4, 5 and 6. Null entries are dropped independently in each
		// array, so their lengths can diverge.
		global::DataModel.SerializableVector3[] points = value.points;
		if (points != null)
		{
			global::DataModel.SerializableVector3[] array4 = points;
			for (int l = 0; l < array4.Length; l++)
			{
				global::DataModel.SerializableVector3 serializableVector3 = array4[l];
				if (serializableVector3 != null)
				{
					global::ProtoBuf.ProtoWriter.WriteFieldHeader(4, global::ProtoBuf.WireType.String, dest);
					global::ProtoBuf.SubItemToken token3 = global::ProtoBuf.ProtoWriter.StartSubItem(serializableVector3, dest);
					global::DataModelSerializer.Write(serializableVector3, dest);
					global::ProtoBuf.ProtoWriter.EndSubItem(token3, dest);
				}
			}
		}
		global::DataModel.SerializableVector3[] inControls = value.inControls;
		if (inControls != null)
		{
			global::DataModel.SerializableVector3[] array5 = inControls;
			for (int m = 0; m < array5.Length; m++)
			{
				global::DataModel.SerializableVector3 serializableVector4 = array5[m];
				if (serializableVector4 != null)
				{
					global::ProtoBuf.ProtoWriter.WriteFieldHeader(5, global::ProtoBuf.WireType.String, dest);
					global::ProtoBuf.SubItemToken token4 = global::ProtoBuf.ProtoWriter.StartSubItem(serializableVector4, dest);
					global::DataModelSerializer.Write(serializableVector4, dest);
					global::ProtoBuf.ProtoWriter.EndSubItem(token4, dest);
				}
			}
		}
		global::DataModel.SerializableVector3[] outControls = value.outControls;
		if (outControls != null)
		{
			global::DataModel.SerializableVector3[] array6 = outControls;
			for (int n = 0; n < array6.Length; n++)
			{
				global::DataModel.SerializableVector3 serializableVector5 = array6[n];
				if (serializableVector5 != null)
				{
					global::ProtoBuf.ProtoWriter.WriteFieldHeader(6, global::ProtoBuf.WireType.String, dest);
					global::ProtoBuf.SubItemToken token5 = global::ProtoBuf.ProtoWriter.StartSubItem(serializableVector5, dest);
					global::DataModelSerializer.Write(serializableVector5, dest);
					global::ProtoBuf.ProtoWriter.EndSubItem(token5, dest);
				}
			}
		}
		// Booleans are written unpacked, one field-7 entry each, including false values, so the
		// array length is preserved.
		bool[] natural = value.natural;
		if (natural != null)
		{
			bool[] array7 = natural;
			for (int num2 = 0; num2 < array7.Length; num2++)
			{
				bool value2 = array7[num2];
				global::ProtoBuf.ProtoWriter.WriteFieldHeader(7, global::ProtoBuf.WireType.Variant, dest);
				global::ProtoBuf.ProtoWriter.WriteBoolean(value2, dest);
			}
		}
		int num3 = value.vertexCount;
		// A zero vertexCount is omitted, and the reader's default stands in for it.
		if (num3 != 0)
		{
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(8, global::ProtoBuf.WireType.Variant, dest);
			global::ProtoBuf.ProtoWriter.WriteInt32(num3, dest);
		}
		bool isFilled = value.isFilled;
		// Only true is written. False is the default and is left out.
		if (isFilled)
		{
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(9, global::ProtoBuf.WireType.Variant, dest);
			global::ProtoBuf.ProtoWriter.WriteBoolean(isFilled, dest);
		}
		float initialScale = value.initialScale;
		// Fixed32 carries the float's four bytes unchanged. 0f is omitted, and so is -0f because
		// it compares equal.
		if (initialScale != 0f)
		{
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(10, global::ProtoBuf.WireType.Fixed32, dest);
			global::ProtoBuf.ProtoWriter.WriteSingle(initialScale, dest);
		}
		// Normals are written under field 11. Null entries are dropped, so the count can differ
		// from the vertex count.
		global::DataModel.SerializableVector3[] normals = value.normals;
		if (normals != null)
		{
			global::DataModel.SerializableVector3[] array8 = normals;
			for (int num4 = 0; num4 < array8.Length; num4++)
			{
				global::DataModel.SerializableVector3 serializableVector6 = array8[num4];
				if (serializableVector6 != null)
				{
					global::ProtoBuf.ProtoWriter.WriteFieldHeader(11, global::ProtoBuf.WireType.String, dest);
					global::ProtoBuf.SubItemToken token6 = global::ProtoBuf.ProtoWriter.StartSubItem(serializableVector6, dest);
					global::DataModelSerializer.Write(serializableVector6, dest);
					global::ProtoBuf.ProtoWriter.EndSubItem(token6, dest);
				}
			}
		}
		// Attachment points and rotations use fields 20 and 21. A null in one array is not
		// mirrored in the other, so their pairing can shift.
		global::DataModel.SerializableVector3[] attachmentPoints = value.attachmentPoints;
		if (attachmentPoints != null)
		{
			global::DataModel.SerializableVector3[] array9 = attachmentPoints;
			for (int num5 = 0; num5 < array9.Length; num5++)
			{
				global::DataModel.SerializableVector3 serializableVector7 = array9[num5];
				if (serializableVector7 != null)
				{
					global::ProtoBuf.ProtoWriter.WriteFieldHeader(20, global::ProtoBuf.WireType.String, dest);
					global::ProtoBuf.SubItemToken token7 = global::ProtoBuf.ProtoWriter.StartSubItem(serializableVector7, dest);
					global::DataModelSerializer.Write(serializableVector7, dest);
					global::ProtoBuf.ProtoWriter.EndSubItem(token7, dest);
				}
			}
		}
		global::DataModel.SerializableVector3[] attachmentRotations = value.attachmentRotations;
		if (attachmentRotations != null)
		{
			global::DataModel.SerializableVector3[] array10 = attachmentRotations;
			for (int num6 = 0; num6 < array10.Length; num6++)
			{
				global::DataModel.SerializableVector3 serializableVector8 = array10[num6];
				if (serializableVector8 != null)
				{
					global::ProtoBuf.ProtoWriter.WriteFieldHeader(21, global::ProtoBuf.WireType.String, dest);
					global::ProtoBuf.SubItemToken token8 = global::ProtoBuf.ProtoWriter.StartSubItem(serializableVector8, dest);
					global::DataModelSerializer.Write(serializableVector8, dest);
					global::ProtoBuf.ProtoWriter.EndSubItem(token8, dest);
				}
			}
		}
		byte[] voxelData = value.voxelData;
		// Voxel bytes go out as one length-delimited field. An empty array still writes a header
		// with length 0, while null writes nothing.
		if (voxelData != null)
		{
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(30, global::ProtoBuf.WireType.String, dest);
			global::ProtoBuf.ProtoWriter.WriteBytes(voxelData, dest);
		}
	}

}
