/*
 * Carries the settings of a local message and serializes them to and from an Apollo buffer.
 * WriteTo writes the seven int fields, then the long BuilderId, then fourteen strings. ReadFrom
 * reads them back by reference in exactly that order. Adding, removing or reordering a field must
 * therefore change both methods together, or every later field is read from the wrong position.
 */
using System;
namespace Apollo.Plugins.Msdk
{
    public class LocalMessage : ApolloBufferBase
    {
        public int Type;

        public int ActionType;

        public int IconType;

        public int Lights;

        public int Ring;

        public int Vibrate;

        public int StyleId;

        /// <summary>
        /// The only long field, so it goes through the long overloads of the writer and reader
        /// rather than the int ones.
        /// </summary>
        public long BuilderId;

        public string Content;

        public string CustomContent;

        public string Activity;

        public string PackageDownloadUrl;

        public string PackageName;

        public string IconRes;

        /// <summary>
        /// Date, Hour and Min are kept as strings, not numbers, and travel through the string
        /// overloads.
        /// </summary>
        public string Date;

        public string Hour;

        public string Intent;

        public string Min;

        public string Title;

        public string Url;

        public string RingRaw;

        public string SmallIcon;

        /// <summary>
        /// Sets Type and ActionType to 1 and the other five int fields and BuilderId to -1. Every
        /// string field stays null until it is assigned.
        /// </summary>
        public LocalMessage()
        {
            this.Type = 1;
            this.ActionType = 1;
            this.IconType = -1;
            this.Lights = -1;
            this.Ring = -1;
            this.Vibrate = -1;
            this.StyleId = -1;
            this.BuilderId = -1L;
        }

        public override void WriteTo(ApolloBufferWriter writer)
        {
            writer.Write(this.Type);
            writer.Write(this.ActionType);
            writer.Write(this.IconType);
            writer.Write(this.Lights);
            writer.Write(this.Ring);
            writer.Write(this.Vibrate);
            writer.Write(this.StyleId);
            writer.Write(this.BuilderId);
            writer.Write(this.Content);
            writer.Write(this.CustomContent);
            writer.Write(this.Activity);
            writer.Write(this.PackageDownloadUrl);
            writer.Write(this.PackageName);
            writer.Write(this.IconRes);
            writer.Write(this.Date);
            writer.Write(this.Hour);
            writer.Write(this.Intent);
            writer.Write(this.Min);
            writer.Write(this.Title);
            writer.Write(this.Url);
            writer.Write(this.RingRaw);
            writer.Write(this.SmallIcon);
        }

        public override void ReadFrom(ApolloBufferReader reader)
        {
            reader.Read(ref this.Type);
            reader.Read(ref this.ActionType);
            reader.Read(ref this.IconType);
            reader.Read(ref this.Lights);
            reader.Read(ref this.Ring);
            reader.Read(ref this.Vibrate);
            reader.Read(ref this.StyleId);
            reader.Read(ref this.BuilderId);
            reader.Read(ref this.Content);
            reader.Read(ref this.CustomContent);
            reader.Read(ref this.Activity);
            reader.Read(ref this.PackageDownloadUrl);
            reader.Read(ref this.PackageName);
            reader.Read(ref this.IconRes);
            reader.Read(ref this.Date);
            reader.Read(ref this.Hour);
            reader.Read(ref this.Intent);
            reader.Read(ref this.Min);
            reader.Read(ref this.Title);
            reader.Read(ref this.Url);
            reader.Read(ref this.RingRaw);
            reader.Read(ref this.SmallIcon);
        }
    }
}
