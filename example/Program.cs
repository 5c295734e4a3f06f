// Builds a design with a shape, a keyframe and a tag, saves it to the file named by the first
// argument, loads it back and prints what came back.
using System;
using System.Collections.Generic;
using System.IO;
using DataModel;

string path = args.Length > 0 ? args[0] : "design.bin";

DataKeyframe keyframe = new DataKeyframe { time = 0.5f, positionX = 3.25f };
DataModelShapeBase shape = new DataModelShapeBase { shapeID = 1, keyframes = new List<DataKeyframe> { keyframe } };
DataModelDesign design = new DataModelDesign { title = "Example design", data = new DataModelShapeBaseList() };
design.data.serializedShapes.Add(shape);
design.tagDatas.Add(new DataModelTag { text = "Robot" });

DataModelSerializer serializer = new DataModelSerializer();
using (FileStream stream = File.Create(path))
{
    serializer.Serialize(stream, design);
}

DataModelDesign loaded;
using (FileStream stream = File.OpenRead(path))
{
    loaded = (DataModelDesign)serializer.Deserialize(stream, null, typeof(DataModelDesign));
}

Console.WriteLine($"saved to {path} ({new FileInfo(path).Length} bytes)");
Console.WriteLine($"title: {loaded.title}");
Console.WriteLine($"shapes: {loaded.data.serializedShapes.Count}");
Console.WriteLine($"first keyframe positionX: {loaded.data.serializedShapes[0].keyframes[0].positionX}");
Console.WriteLine($"ContainsTag(\"robot\"): {loaded.ContainsTag("robot")}");
