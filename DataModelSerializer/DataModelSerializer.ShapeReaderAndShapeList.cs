/*
 * Reads DataModelShapeBase and DataModelShapeBaseList objects from a protobuf-net ProtoReader, and
 * writes a DataModelShapeBaseList to a ProtoWriter, as part of the DataModelSerializer type model.
 * Each Read walks field headers until ReadFieldHeader returns zero and dispatches on the field
 * number. It creates the target object the first time it is needed and registers it with the
 * reader through NoteObject. Nested messages are framed by StartSubItem/EndSubItem pairs and
 * handed to the matching Read or Write overload, so the list reader calls the shape reader for
 * field 1 and the undo-history reader for field 2. Repeated fields append to any list already on
 * the object and assign a list only when one had to be created, while unknown fields are skipped.
 */
using global::System;
using global::System.Collections.Generic;
using global::ProtoBuf.Meta;

public sealed partial class DataModelSerializer : TypeModel {
	/// <summary>
	/// Fills instance, or a new DataModelShapeBase when instance is null, from the fields of one
	/// shape message. The caller's StartSubItem bounds the reader to the shape, so ReadFieldHeader
	/// returns zero at the shape's end. Fields may arrive in any order. A scalar field that appears
	/// twice ends with the later value, while list fields keep growing.
	/// </summary>
	private static global::DataModel.DataModelShapeBase Read(global::DataModel.DataModelShapeBase instance, global::ProtoBuf.ProtoReader reader) {
		// ReadFieldHeader returns zero at the end of the current message or stream, which ends the
		// loop.
		while (reader.ReadFieldHeader() > 0) {
			switch (reader.FieldNumber) {
				case 1: {
					{
						// Every case creates the object lazily, so a non-null instance passed in
						// by the caller is updated in place rather than replaced. NoteObject
						// registers a newly created object with the reader right after creation.
						if (instance == null) {
							instance = new global::DataModel.DataModelShapeBase();
							global::ProtoBuf.ProtoReader.NoteObject(instance, reader);
						}
						global::DataModel.DataModelShapeBase shape = instance;
						// Keyframes already on the shape are kept and new ones are appended after
						// them; a fresh list is made only when the field is null.
						List<global::DataModel.DataKeyframe> keyframes = shape.keyframes;
						List<global::DataModel.DataKeyframe> originalKeyframes = keyframes;
						if (keyframes == null) {
							keyframes = new List<global::DataModel.DataKeyframe>();
						}
						// Keeping the field number lets TryReadFieldHeader below consume the next
						// header only when it repeats this field, so a run of consecutive field-1
						// entries is read in one pass. A later, non-adjacent field-1 run re-enters
						// this case and appends to the list assigned the first time.
						int fieldNumber = reader.FieldNumber;
						do {
							// Each keyframe is its own length-delimited message. StartSubItem
							// limits the reader to its bytes, the keyframe Read overload fills a
							// new object because null is passed, and EndSubItem with the same
							// token returns the reader to the shape's bounds.
							global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoReader.StartSubItem(reader);
							global::DataModel.DataKeyframe keyframe = Read((global::DataModel.DataKeyframe) null, reader);
							global::ProtoBuf.ProtoReader.EndSubItem(token, reader);
							keyframes.Add(keyframe);
						} while (reader.TryReadFieldHeader(fieldNumber));
						// The reference comparison tells whether the list was newly created. An
						// existing list was filled in place and needs no reassignment. For
						// example, with keyframes null on entry and two entries read, the new
						// two-item list is stored on the shape.
						List<global::DataModel.DataKeyframe> assignedKeyframes = ((object) originalKeyframes == (object) keyframes) ? null : keyframes;
						if (assignedKeyframes != null) {
							shape.keyframes = assignedKeyframes;
						}
						break;
					}
				}
				case 2: {
					{
						if (instance == null) {
							instance = new global::DataModel.DataModelShapeBase();
							global::ProtoBuf.ProtoReader.NoteObject(instance, reader);
						}
						global::DataModel.DataModelShapeBase shape = instance;
						// A null result from ReadString leaves any previous meshUID in place;
						// otherwise the read value replaces it. The other single string fields
						// follow the same rule.
						string value = reader.ReadString();
						if (value != null) {
							shape.meshUID = value;
						}
						break;
					}
				}
				case 3: {
					{
						if (instance == null) {
							instance = new global::DataModel.DataModelShapeBase();
							global::ProtoBuf.ProtoReader.NoteObject(instance, reader);
						}
						global::DataModel.DataModelShapeBase shape = instance;
						string value = reader.ReadString();
						if (value != null) {
							shape.textureUID = value;
						}
						break;
					}
				}
				case 4: {
					{
						if (instance == null) {
							instance = new global::DataModel.DataModelShapeBase();
							global::ProtoBuf.ProtoReader.NoteObject(instance, reader);
						}
						// Booleans and integers are stored directly, with no range check.
						instance.isText = reader.ReadBoolean();
						break;
					}
				}
				case 5: {
					{
						if (instance == null) {
							instance = new global::DataModel.DataModelShapeBase();
							global::ProtoBuf.ProtoReader.NoteObject(instance, reader);
						}
						global::DataModel.DataModelShapeBase shape = instance;
						string value = reader.ReadString();
						if (value != null) {
							shape.text = value;
						}
						break;
					}
				}
				case 6: {
					{
						if (instance == null) {
							instance = new global::DataModel.DataModelShapeBase();
							global::ProtoBuf.ProtoReader.NoteObject(instance, reader);
						}
						global::DataModel.DataModelShapeBase shape = instance;
						string value = reader.ReadString();
						if (value != null) {
							shape.fontName = value;
						}
						break;
					}
				}
				case 7: {
					{
						if (instance == null) {
							instance = new global::DataModel.DataModelShapeBase();
							global::ProtoBuf.ProtoReader.NoteObject(instance, reader);
						}
						global::DataModel.DataModelShapeBase shape = instance;
						// The wire integer is mapped value by value onto GradientType rather than
						// cast, so only 0, 1 and 2 are accepted. A stored 1 becomes Linear, while
						// a 3 is reported through ThrowEnumException instead of being stored.
						global::DataModel.GradientType gradient = default;
						int value = reader.ReadInt32();
						if (value == 0) {
							gradient = global::DataModel.GradientType.None;
						} else if (value == 1) {
							gradient = global::DataModel.GradientType.Linear;
						} else if (value == 2) {
							gradient = global::DataModel.GradientType.Radial;
						} else {
							reader.ThrowEnumException(typeof(global::DataModel.GradientType), value);
						}
						shape.baseGradient = gradient;
						break;
					}
				}
				case 8: {
					{
						if (instance == null) {
							instance = new global::DataModel.DataModelShapeBase();
							global::ProtoBuf.ProtoReader.NoteObject(instance, reader);
						}
						global::DataModel.DataModelShapeBase shape = instance;
						// Uses the same 0 to 2 mapping as field 7, but the result goes into
						// textureGradient.
						global::DataModel.GradientType gradient = default;
						int value = reader.ReadInt32();
						if (value == 0) {
							gradient = global::DataModel.GradientType.None;
						} else if (value == 1) {
							gradient = global::DataModel.GradientType.Linear;
						} else if (value == 2) {
							gradient = global::DataModel.GradientType.Radial;
						} else {
							reader.ThrowEnumException(typeof(global::DataModel.GradientType), value);
						}
						shape.textureGradient = gradient;
						break;
					}
				}
				case 9: {
					{
						if (instance == null) {
							instance = new global::DataModel.DataModelShapeBase();
							global::ProtoBuf.ProtoReader.NoteObject(instance, reader);
						}
						instance.isVideo = reader.ReadBoolean();
						break;
					}
				}
				case 10: {
					{
						if (instance == null) {
							instance = new global::DataModel.DataModelShapeBase();
							global::ProtoBuf.ProtoReader.NoteObject(instance, reader);
						}
						global::DataModel.DataModelShapeBase shape = instance;
						string value = reader.ReadString();
						if (value != null) {
							shape.groupUID = value;
						}
						break;
					}
				}
				case 11: {
					{
						if (instance == null) {
							instance = new global::DataModel.DataModelShapeBase();
							global::ProtoBuf.ProtoReader.NoteObject(instance, reader);
						}
						instance.groupCreatorID = reader.ReadInt32();
						break;
					}
				}
				case 12: {
					{
						if (instance == null) {
							instance = new global::DataModel.DataModelShapeBase();
							global::ProtoBuf.ProtoReader.NoteObject(instance, reader);
						}
						global::DataModel.DataModelShapeBase shape = instance;
						// GradientOrientation accepts only 0 (Vertical) and 1 (Horizontal); a 2 is
						// reported through ThrowEnumException.
						global::DataModel.GradientOrientation orientation = default;
						int value = reader.ReadInt32();
						if (value == 0) {
							orientation = global::DataModel.GradientOrientation.Vertical;
						} else if (value == 1) {
							orientation = global::DataModel.GradientOrientation.Horizontal;
						} else {
							reader.ThrowEnumException(typeof(global::DataModel.GradientOrientation), value);
						}
						shape.baseGradientOrientation = orientation;
						break;
					}
				}
				case 13: {
					{
						if (instance == null) {
							instance = new global::DataModel.DataModelShapeBase();
							global::ProtoBuf.ProtoReader.NoteObject(instance, reader);
						}
						global::DataModel.DataModelShapeBase shape = instance;
						// Uses the same two-value mapping as field 12, stored into
						// textureGradientOrientation.
						global::DataModel.GradientOrientation orientation = default;
						int value = reader.ReadInt32();
						if (value == 0) {
							orientation = global::DataModel.GradientOrientation.Vertical;
						} else if (value == 1) {
							orientation = global::DataModel.GradientOrientation.Horizontal;
						} else {
							reader.ThrowEnumException(typeof(global::DataModel.GradientOrientation), value);
						}
						shape.textureGradientOrientation = orientation;
						break;
					}
				}
				case 14: {
					{
						if (instance == null) {
							instance = new global::DataModel.DataModelShapeBase();
							global::ProtoBuf.ProtoReader.NoteObject(instance, reader);
						}
						global::DataModel.DataModelShapeBase shape = instance;
						// Modifiers already on the shape are kept, and a list is created only when
						// the field is null, as with keyframes.
						List<global::DataModel.ModifierType> modifiers = shape.modifiers;
						List<global::DataModel.ModifierType> originalModifiers = modifiers;
						if (modifiers == null) {
							modifiers = new List<global::DataModel.ModifierType>();
						}
						// Field 14 may be encoded two ways: unpacked, as one varint per field
						// header, or packed, as one length-delimited block (WireType.String) of
						// varints. The wire type of the current header picks the branch, so data
						// in either form reads into the same list.
						if (reader.WireType != global::ProtoBuf.WireType.String) {
							List<global::DataModel.ModifierType> modifierList = modifiers;
							int fieldNumber = reader.FieldNumber;
							do {
								global::DataModel.ModifierType modifier = default;
								// Values 0 through 8 map in order onto the nine ModifierType
								// members, so 4 becomes Stretch and 8 becomes SubtractOthers. Any
								// other value is reported through ThrowEnumException.
								int value = reader.ReadInt32();
								if (value == 0) {
									modifier = global::DataModel.ModifierType.None;
								} else if (value == 1) {
									modifier = global::DataModel.ModifierType.Intersect;
								} else if (value == 2) {
									modifier = global::DataModel.ModifierType.Subtract;
								} else if (value == 3) {
									modifier = global::DataModel.ModifierType.Bend;
								} else if (value == 4) {
									modifier = global::DataModel.ModifierType.Stretch;
								} else if (value == 5) {
									modifier = global::DataModel.ModifierType.Twist;
								} else if (value == 6) {
									modifier = global::DataModel.ModifierType.Spherify;
								} else if (value == 7) {
									modifier = global::DataModel.ModifierType.Melt;
								} else if (value == 8) {
									modifier = global::DataModel.ModifierType.SubtractOthers;
								} else {
									reader.ThrowEnumException(typeof(global::DataModel.ModifierType), value);
								}
								modifierList.Add(modifier);
							} while (reader.TryReadFieldHeader(fieldNumber));
						} else {
							// In the packed form, StartSubItem bounds the block and HasSubValue
							// reports whether another varint remains before its end. An empty
							// block adds nothing but still yields an empty list when modifiers was
							// null.
							global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoReader.StartSubItem(reader);
							while (global::ProtoBuf.ProtoReader.HasSubValue(global::ProtoBuf.WireType.Variant, reader)) {
								List<global::DataModel.ModifierType> modifierList = modifiers;
								global::DataModel.ModifierType modifier = default;
								int value = reader.ReadInt32();
								if (value == 0) {
									modifier = global::DataModel.ModifierType.None;
								} else if (value == 1) {
									modifier = global::DataModel.ModifierType.Intersect;
								} else if (value == 2) {
									modifier = global::DataModel.ModifierType.Subtract;
								} else if (value == 3) {
									modifier = global::DataModel.ModifierType.Bend;
								} else if (value == 4) {
									modifier = global::DataModel.ModifierType.Stretch;
								} else if (value == 5) {
									modifier = global::DataModel.ModifierType.Twist;
								} else if (value == 6) {
									modifier = global::DataModel.ModifierType.Spherify;
								} else if (value == 7) {
									modifier = global::DataModel.ModifierType.Melt;
								} else if (value == 8) {
									modifier = global::DataModel.ModifierType.SubtractOthers;
								} else {
									reader.ThrowEnumException(typeof(global::DataModel.ModifierType), value);
								}
								modifierList.Add(modifier);
							}
							global::ProtoBuf.ProtoReader.EndSubItem(token, reader);
						}
						// Only a list created above is stored; an existing list already holds the
						// appended modifiers.
						List<global::DataModel.ModifierType> assignedModifiers = ((object) originalModifiers == (object) modifiers) ? null : modifiers;
						if (assignedModifiers != null) {
							shape.modifiers = assignedModifiers;
						}
						break;
					}
				}
				case 15: {
					{
						if (instance == null) {
							instance = new global::DataModel.DataModelShapeBase();
							global::ProtoBuf.ProtoReader.NoteObject(instance, reader);
						}
						instance.isSnapping = reader.ReadBoolean();
						break;
					}
				}
				case 16: {
					{
						if (instance == null) {
							instance = new global::DataModel.DataModelShapeBase();
							global::ProtoBuf.ProtoReader.NoteObject(instance, reader);
						}
						instance.isIgnoringBoolean = reader.ReadBoolean();
						break;
					}
				}
				case 17: {
					{
						if (instance == null) {
							instance = new global::DataModel.DataModelShapeBase();
							global::ProtoBuf.ProtoReader.NoteObject(instance, reader);
						}
						instance.shapeID = reader.ReadInt32();
						break;
					}
				}
				case 18: {
					{
						if (instance == null) {
							instance = new global::DataModel.DataModelShapeBase();
							global::ProtoBuf.ProtoReader.NoteObject(instance, reader);
						}
						instance.parentShapeID = reader.ReadInt32();
						break;
					}
				}
				case 19: {
					{
						if (instance == null) {
							instance = new global::DataModel.DataModelShapeBase();
							global::ProtoBuf.ProtoReader.NoteObject(instance, reader);
						}
						global::DataModel.DataModelShapeBase shape = instance;
						// Each repeated string is appended as read, without the null check used
						// for single string fields. Protobuf never packs strings, so only the
						// unpacked loop is needed here.
						List<string> flags = shape.visibilityFlags;
						List<string> originalFlags = flags;
						if (flags == null) {
							flags = new List<string>();
						}
						int fieldNumber = reader.FieldNumber;
						do {
							flags.Add(reader.ReadString());
						} while (reader.TryReadFieldHeader(fieldNumber));
						List<string> assignedFlags = ((object) originalFlags == (object) flags) ? null : flags;
						if (assignedFlags != null) {
							shape.visibilityFlags = assignedFlags;
						}
						break;
					}
				}
				case 20: {
					{
						if (instance == null) {
							instance = new global::DataModel.DataModelShapeBase();
							global::ProtoBuf.ProtoReader.NoteObject(instance, reader);
						}
						instance.isFlipped = reader.ReadBoolean();
						break;
					}
				}
				case 21: {
					{
						if (instance == null) {
							instance = new global::DataModel.DataModelShapeBase();
							global::ProtoBuf.ProtoReader.NoteObject(instance, reader);
						}
						// ReadSingle reads a 32-bit float. The gear and tooth fields 21 to 30 are
						// plain numeric scalars that overwrite any previous value.
						instance.gearRadius = reader.ReadSingle();
						break;
					}
				}
				case 22: {
					{
						if (instance == null) {
							instance = new global::DataModel.DataModelShapeBase();
							global::ProtoBuf.ProtoReader.NoteObject(instance, reader);
						}
						instance.gearThickness = reader.ReadSingle();
						break;
					}
				}
				case 23: {
					{
						if (instance == null) {
							instance = new global::DataModel.DataModelShapeBase();
							global::ProtoBuf.ProtoReader.NoteObject(instance, reader);
						}
						instance.toothCount = reader.ReadInt32();
						break;
					}
				}
				case 24: {
					{
						if (instance == null) {
							instance = new global::DataModel.DataModelShapeBase();
							global::ProtoBuf.ProtoReader.NoteObject(instance, reader);
						}
						instance.toothLength = reader.ReadSingle();
						break;
					}
				}
				case 25: {
					{
						if (instance == null) {
							instance = new global::DataModel.DataModelShapeBase();
							global::ProtoBuf.ProtoReader.NoteObject(instance, reader);
						}
						instance.toothWidth = reader.ReadSingle();
						break;
					}
				}
				case 26: {
					{
						if (instance == null) {
							instance = new global::DataModel.DataModelShapeBase();
							global::ProtoBuf.ProtoReader.NoteObject(instance, reader);
						}
						instance.toothAngleOffset = reader.ReadSingle();
						break;
					}
				}
				case 27: {
					{
						if (instance == null) {
							instance = new global::DataModel.DataModelShapeBase();
							global::ProtoBuf.ProtoReader.NoteObject(instance, reader);
						}
						instance.toothValleySize = reader.ReadSingle();
						break;
					}
				}
				case 28: {
					{
						if (instance == null) {
							instance = new global::DataModel.DataModelShapeBase();
							global::ProtoBuf.ProtoReader.NoteObject(instance, reader);
						}
						instance.toothValleyAngleOffset = reader.ReadSingle();
						break;
					}
				}
				case 29: {
					{
						if (instance == null) {
							instance = new global::DataModel.DataModelShapeBase();
							global::ProtoBuf.ProtoReader.NoteObject(instance, reader);
						}
						instance.toothSkew = reader.ReadSingle();
						break;
					}
				}
				case 30: {
					{
						if (instance == null) {
							instance = new global::DataModel.DataModelShapeBase();
							global::ProtoBuf.ProtoReader.NoteObject(instance, reader);
						}
						instance.twistAngle = reader.ReadSingle();
						break;
					}
				}
				case 31: {
					{
						if (instance == null) {
							instance = new global::DataModel.DataModelShapeBase();
							global::ProtoBuf.ProtoReader.NoteObject(instance, reader);
						}
						instance.hasPower = reader.ReadBoolean();
						break;
					}
				}
				case 32: {
					{
						if (instance == null) {
							instance = new global::DataModel.DataModelShapeBase();
							global::ProtoBuf.ProtoReader.NoteObject(instance, reader);
						}
						instance.isJoined = reader.ReadBoolean();
						break;
					}
				}
				case 33: {
					{
						if (instance == null) {
							instance = new global::DataModel.DataModelShapeBase();
							global::ProtoBuf.ProtoReader.NoteObject(instance, reader);
						}
						instance.joinedGearID = reader.ReadInt32();
						break;
					}
				}
				case 34: {
					{
						if (instance == null) {
							instance = new global::DataModel.DataModelShapeBase();
							global::ProtoBuf.ProtoReader.NoteObject(instance, reader);
						}
						instance.joinedPinIndex = reader.ReadInt32();
						break;
					}
				}
				case 35: {
					{
						if (instance == null) {
							instance = new global::DataModel.DataModelShapeBase();
							global::ProtoBuf.ProtoReader.NoteObject(instance, reader);
						}
						instance.groupID = reader.ReadInt32();
						break;
					}
				}
				case 36: {
					{
						if (instance == null) {
							instance = new global::DataModel.DataModelShapeBase();
							global::ProtoBuf.ProtoReader.NoteObject(instance, reader);
						}
						instance.isGroupKing = reader.ReadBoolean();
						break;
					}
				}
				case 37: {
					{
						if (instance == null) {
							instance = new global::DataModel.DataModelShapeBase();
							global::ProtoBuf.ProtoReader.NoteObject(instance, reader);
						}
						instance.isFlippedY = reader.ReadBoolean();
						break;
					}
				}
				case 38: {
					{
						if (instance == null) {
							instance = new global::DataModel.DataModelShapeBase();
							global::ProtoBuf.ProtoReader.NoteObject(instance, reader);
						}
						instance.isFlippedZ = reader.ReadBoolean();
						break;
					}
				}
				case 39: {
					{
						if (instance == null) {
							instance = new global::DataModel.DataModelShapeBase();
							global::ProtoBuf.ProtoReader.NoteObject(instance, reader);
						}
						instance.wasMergedByBoolean = reader.ReadBoolean();
						break;
					}
				}
				case 40: {
					{
						if (instance == null) {
							instance = new global::DataModel.DataModelShapeBase();
							global::ProtoBuf.ProtoReader.NoteObject(instance, reader);
						}
						global::DataModel.DataModelShapeBase shape = instance;
						// The shape ids already in createdByShapes are kept, and the new ones are
						// appended.
						List<int> createdBy = shape.createdByShapes;
						List<int> originalCreatedBy = createdBy;
						if (createdBy == null) {
							createdBy = new List<int>();
						}
						// Like field 14, this field accepts both packed and unpacked Int32
						// encodings, but the raw ids are stored without any check.
						if (reader.WireType != global::ProtoBuf.WireType.String) {
							int fieldNumber = reader.FieldNumber;
							do {
								int shapeId = reader.ReadInt32();
								createdBy.Add(shapeId);
							} while (reader.TryReadFieldHeader(fieldNumber));
						} else {
							global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoReader.StartSubItem(reader);
							while (global::ProtoBuf.ProtoReader.HasSubValue(global::ProtoBuf.WireType.Variant, reader)) {
								int shapeId = reader.ReadInt32();
								createdBy.Add(shapeId);
							}
							global::ProtoBuf.ProtoReader.EndSubItem(token, reader);
						}
						// As with the other lists, the shape only receives a list that was created
						// here.
						List<int> assignedCreatedBy = ((object) originalCreatedBy == (object) createdBy) ? null : createdBy;
						if (assignedCreatedBy != null) {
							shape.createdByShapes = assignedCreatedBy;
						}
						break;
					}
				}
				default: {
					if (instance == null) {
						instance = new global::DataModel.DataModelShapeBase();
						global::ProtoBuf.ProtoReader.NoteObject(instance, reader);
					}
					// Unknown field numbers are skipped whatever their wire type, so data carrying
					// extra fields still reads. The instance is still created, so a message made
					// only of unknown fields yields a default shape.
					reader.SkipField();
					break;
				}
			}
		}
		// A message with no fields at all, such as an empty sub-item, still produces a new default
		// shape, so this method never returns null.
		if (instance == null) {
			instance = new global::DataModel.DataModelShapeBase();
			global::ProtoBuf.ProtoReader.NoteObject(instance, reader);
		}
		return instance;
	}

	/// <summary>
	/// Writes a DataModelShapeBaseList as one field-1 entry per shape, followed by one field-2
	/// entry per undo-history record. The Read overload below accepts these fields in any order, so
	/// the order here only fixes the byte layout.
	/// </summary>
	private static void Write(global::DataModel.DataModelShapeBaseList instance, global::ProtoBuf.ProtoWriter writer) {
		// Only the exact DataModelShapeBaseList type is accepted. An instance of a subclass is
		// rejected through ThrowUnexpectedSubtype, since this method writes only the two fields
		// declared here.
		if (((object) instance).GetType() != typeof(global::DataModel.DataModelShapeBaseList)) {
			global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::DataModel.DataModelShapeBaseList), ((object) instance).GetType());
		}
		List<global::DataModel.DataModelShapeBase> shapes = instance.serializedShapes;
		List<global::DataModel.DataModelShapeBase> shapeList;
		// A null list writes nothing, and so does an empty one, so a reader cannot tell them
		// apart: neither emits a field-1 header.
		if ((shapeList = shapes) != null) {
			using (List<global::DataModel.DataModelShapeBase>.Enumerator shapeEnumerator = shapeList.GetEnumerator()) {
				while (shapeEnumerator.MoveNext()) {
					global::DataModel.DataModelShapeBase shape = shapeEnumerator.Current;
					// Each shape is written unpacked as its own length-delimited field-1 entry.
					// The header declares WireType.String, StartSubItem opens the length-prefixed
					// block, the shape Write overload emits the shape's fields, and EndSubItem
					// with the same token closes the block.
					global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.String, writer);
					global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoWriter.StartSubItem(shape, writer);
					Write(shape, writer);
					global::ProtoBuf.ProtoWriter.EndSubItem(token, writer);
				}
			}
		}
		// Undo history is written after all shapes, framed the same way under field 2, and a null
		// list is again skipped.
		List<global::DataModel.DataModelUndoHistory> history = instance.undoHistory;
		List<global::DataModel.DataModelUndoHistory> historyList;
		if ((historyList = history) != null) {
			using (List<global::DataModel.DataModelUndoHistory>.Enumerator historyEnumerator = historyList.GetEnumerator()) {
				while (historyEnumerator.MoveNext()) {
					global::DataModel.DataModelUndoHistory entry = historyEnumerator.Current;
					global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.String, writer);
					global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoWriter.StartSubItem(entry, writer);
					Write(entry, writer);
					global::ProtoBuf.ProtoWriter.EndSubItem(token, writer);
				}
			}
		}
	}

	/// <summary>
	/// Rebuilds a DataModelShapeBaseList from its message. Field 1 entries become shapes through
	/// the shape Read above, and field 2 entries become undo-history records through their own Read
	/// overload, each appended in wire order.
	/// </summary>
	private static global::DataModel.DataModelShapeBaseList Read(global::DataModel.DataModelShapeBaseList instance, global::ProtoBuf.ProtoReader reader) {
		while (reader.ReadFieldHeader() > 0) {
			switch (reader.FieldNumber) {
				case 1: {
					{
						if (instance == null) {
							instance = new global::DataModel.DataModelShapeBaseList();
							global::ProtoBuf.ProtoReader.NoteObject(instance, reader);
						}
						global::DataModel.DataModelShapeBaseList shapeList = instance;
						// Existing shapes are kept and new ones appended, so reading into a list
						// object that already holds shapes merges the two rather than replacing
						// them.
						List<global::DataModel.DataModelShapeBase> shapes = shapeList.serializedShapes;
						List<global::DataModel.DataModelShapeBase> originalShapes = shapes;
						if (shapes == null) {
							shapes = new List<global::DataModel.DataModelShapeBase>();
						}
						// Three consecutive field-1 entries, for example, are consumed by this one
						// do-while. TryReadFieldHeader succeeds twice and then fails on a
						// following field-2 header, which the outer loop then reads.
						int fieldNumber = reader.FieldNumber;
						do {
							global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoReader.StartSubItem(reader);
							// Passing null makes the shape Read create a new shape for every
							// entry. Each read is confined to its own sub-item by the token, so
							// one shape's fields cannot run into the next.
							global::DataModel.DataModelShapeBase shape = Read((global::DataModel.DataModelShapeBase) null, reader);
							global::ProtoBuf.ProtoReader.EndSubItem(token, reader);
							shapes.Add(shape);
						} while (reader.TryReadFieldHeader(fieldNumber));
						// The reference comparison stores the list only when it was created above.
						List<global::DataModel.DataModelShapeBase> assignedShapes = ((object) originalShapes == (object) shapes) ? null : shapes;
						if (assignedShapes != null) {
							shapeList.serializedShapes = assignedShapes;
						}
						break;
					}
				}
				case 2: {
					{
						if (instance == null) {
							instance = new global::DataModel.DataModelShapeBaseList();
							global::ProtoBuf.ProtoReader.NoteObject(instance, reader);
						}
						global::DataModel.DataModelShapeBaseList shapeList = instance;
						// Undo history follows the same append-or-create rule as the shapes.
						List<global::DataModel.DataModelUndoHistory> history = shapeList.undoHistory;
						List<global::DataModel.DataModelUndoHistory> originalHistory = history;
						if (history == null) {
							history = new List<global::DataModel.DataModelUndoHistory>();
						}
						int fieldNumber = reader.FieldNumber;
						do {
							global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoReader.StartSubItem(reader);
							// Each history record is read into a new object within its own
							// sub-item bounds.
							global::DataModel.DataModelUndoHistory entry = Read((global::DataModel.DataModelUndoHistory) null, reader);
							global::ProtoBuf.ProtoReader.EndSubItem(token, reader);
							history.Add(entry);
						} while (reader.TryReadFieldHeader(fieldNumber));
						List<global::DataModel.DataModelUndoHistory> assignedHistory = ((object) originalHistory == (object) history) ? null : history;
						if (assignedHistory != null) {
							shapeList.undoHistory = assignedHistory;
						}
						break;
					}
				}
				default: {
					if (instance == null) {
						instance = new global::DataModel.DataModelShapeBaseList();
						global::ProtoBuf.ProtoReader.NoteObject(instance, reader);
					}
					// Unknown fields are skipped, so the shape and history data around them are
					// still read.
					reader.SkipField();
					break;
				}
			}
		}
		// An empty list message still yields a new DataModelShapeBaseList, so the result is never
		// null.
		if (instance == null) {
			instance = new global::DataModel.DataModelShapeBaseList();
			global::ProtoBuf.ProtoReader.NoteObject(instance, reader);
		}
		return instance;
	}
}
