/*
 * Data containers for building a poster image: PosterAsset pairs the user's state with raw font
 * and image bytes, and GenImgModel carries text fields and a step count.
 */
using System;

namespace IxreFen.Models
{
    public class PosterAsset
    {
        public UserState UserState { get; set; }
        public byte[] Fonts { get; set; }
        public byte[] Background { get; set; }
        public byte[] Soles { get; set; }
        public byte[] Badge1 { get; set; }
        public byte[] Badge2 { get; set; }
        public byte[] Badge3 { get; set; }
    }
    public class GenImgModel
    {
        /// <summary>
        /// Each new instance gets its own random Guid unless one is assigned.
        /// </summary>
        public Guid Id { get; set; } = Guid.NewGuid();
        public string Name { get; set; }
        public int Steps { get; set; }
        public string Soles { get; set; }
        public string Badge1 { get; set; }
        public string Badge2 { get; set; }
        public string Badge3 { get; set; }
        public string Rank { get; set; }
    }
}
