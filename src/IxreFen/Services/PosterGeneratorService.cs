/*
 * Composes a poster image in memory. CreatePoster loads a background and four overlay images from
 * the PosterAsset and stamps each onto the background at a fixed pixel position. It then writes
 * the user's nickname and step count in a font read from the asset's font bytes, and returns the
 * result JPEG-encoded. Later draws paint over earlier ones, so the text lands on top of the soles
 * and badges.
 */
using IxreFen.Models;
using SixLabors.Fonts;
using SixLabors.ImageSharp;
using SixLabors.ImageSharp.Drawing.Processing;
using SixLabors.ImageSharp.Formats.Jpeg;
using SixLabors.ImageSharp.PixelFormats;
using SixLabors.ImageSharp.Processing;

namespace IxreFen.Services
{
    public class PosterGeneratorService : IPosterGeneratorService
    {
        public byte[] CreatePoster(PosterAsset posterAsset)
        {
            // Each image is disposed only when the method returns, so all five stay in memory
            // until the JPEG is written; a failed image load is not caught here and propagates to
            // the caller.
            using var background = Image.Load<Rgba32>(posterAsset.Background);
            using var soles      = Image.Load<Rgba32>(posterAsset.Soles);
            DrawSoles(background, soles);

            using var badge1     = Image.Load<Rgba32>(posterAsset.Badge1);
            DrawBadge1(background, badge1);

            using var badge2     = Image.Load<Rgba32>(posterAsset.Badge2);
            DrawBadge2(background, badge2);

            using var badge3     = Image.Load<Rgba32>(posterAsset.Badge3);
            DrawBadge3(background, badge3);
            
            // Any failure in loading the font or drawing the text is swallowed, so the caller
            // still gets a poster, just without the headline.
            try
            {
                // Load font from memory
                var font          = new Font( new FontCollection().Add(new MemoryStream(posterAsset.Fonts)), 40);

                var textColorGreen = Rgba32.ParseHex("#349245");
                var textColorBlack = Rgba32.ParseHex("#010101");
            
                DrawHeadText(posterAsset, background , font , textColorGreen , textColorBlack );
            }
            catch (Exception)
            {
            }

            using var ms = new MemoryStream();
            background.SaveAsJpeg(ms);
            return ms.ToArray();
        }

        private static void DrawHeadText(PosterAsset posterAsset, Image<Rgba32> background, Font font40, Rgba32 textColorGreen, Rgba32 textColorBlack)
        {
            // The trailing space is included in the measured width, so it becomes the gap between
            // the name and the steps phrase.
            var nameText  = posterAsset.UserState.NickName + " ";
            var stepsText = $"ก้าวมาแล้วกว่า {posterAsset.UserState.Steps} วัน";

            var measure = TextMeasurer.MeasureSize(nameText,
                new TextOptions(font40));

            var posNameX = 450;
            var posY     = 100;
            var nameWidth = measure.Width;
            // The steps phrase starts where the measured name ends: a name measuring 180px wide
            // puts it at x 450 + 180 = 630 on the same row y 100.
            var posStepX = posNameX + nameWidth;
            
            // Draw text on image
            var namePosition = new PointF(posNameX, posY); // X, Y position
            var stepsPosition = new PointF(posStepX, posY); 

            background.Mutate(x => x.DrawText(
                nameText,
                font40,
                textColorGreen,
                namePosition));
            
            background.Mutate(x => x.DrawText(
                stepsText,
                font40,
                textColorBlack,
                stepsPosition));
        }

        private static void DrawSoles(Image<Rgba32> background , Image<Rgba32> overlay)
        {
            var posX = 0;
            var posY = 250;

            
            // Overlay the second image
            background.Mutate(x => x.DrawImage(overlay, new Point(posX, posY), 1f)); // Top-left position and opacity
        }
        
        private static void DrawBadge1(Image<Rgba32> background , Image<Rgba32> overlay)
        {
            // Badges share row y 1320 and sit 330px apart (60, 390, 720), so a badge image wider
            // than 330px would run under the next one.
            var posX = 60;
            var posY = 1320;
            
            // Overlay the second image
            background.Mutate(x => x.DrawImage(overlay, new Point(posX, posY), 1f)); // Top-left position and opacity
        }
        
        private static void DrawBadge2(Image<Rgba32> background , Image<Rgba32> overlay)
        {
            var posX = 390;
            var posY = 1320;
            
            // Overlay the second image
            background.Mutate(x => x.DrawImage(overlay, new Point(posX, posY), 1f)); // Top-left position and opacity
        }
        
        private static void DrawBadge3(Image<Rgba32> background , Image<Rgba32> overlay)
        {
            var posX = 720;
            var posY = 1320;
            
            // Overlay the second image
            background.Mutate(x => x.DrawImage(overlay, new Point(posX, posY), 1f)); // Top-left position and opacity
        }
    }
}
