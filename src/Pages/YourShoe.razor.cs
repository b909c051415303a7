/*
 * Renders a page where the user picks shoe size, color, laces, heel, brand and clothing from grids
 * of clickable tiles, types an exclamation, and presses a button that calls GoToNextStepAsync from
 * the base Journey class. BuildRenderTree draws a sticky header with a preview image taken from
 * UserState.ShoeImage, then hands the option list to BuildOptions, which builds each section
 * through the static helpers AddSectionTitle, AddGrid and AddTile. Each click handler writes the
 * choice either to UserState or to one of this component's own fields. The Is-selected methods
 * read those same values back on the next render to add a highlight class to the chosen tile.
 * Color, laces and heel changes rebuild the preview image path from all three current values,
 * while size only rescales the preview width.
 */
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Rendering;
using Microsoft.AspNetCore.Components.Web;
using MudBlazor;
using IxreFen.References;

namespace IxreFen.Pages
{
    [Layout(typeof(Layout.MainPureLayout))]
    [Route("/your-shoe")]

    public class YourShoe : Components.Journey
    {
        /// <summary>
        /// Upper bound in pixels for the preview: its full width at the 100 size option, and the
        /// CSS max-width set in GetImageStyle.
        /// </summary>
        private const int maxWidth = 300;
        /// <summary>
        /// Base CSS class for every tile except the color ones, which pass their own; the highlight
        /// class is appended to it for the selected tile.
        /// </summary>
        private const string tile = "d-flex align-center justify-center mud-width-full py-6 square-tile rounded-lg";
        /// <summary>
        /// Brand choice held only in this component, not in UserState; it starts on the first brand
        /// tile.
        /// </summary>
        private int SelectedIxneza = 1;
        /// <summary>
        /// Percentage of maxWidth; it must equal one of the size tiles' values (90, 95, 100) for a
        /// tile to be highlighted, and 100 agrees with ImageWidth starting at maxWidth.
        /// </summary>
        private int SelectedSize = 100; // Track selected size (by percentage)

        /// <summary>
        /// Width passed to the preview image; only UpdateSize changes it after start.
        /// </summary>
        public int ImageWidth { get; set; } = maxWidth;

        /// <summary>
        /// Static, so it is shared across instances; only GetRandomShoeColor uses it.
        /// </summary>
        private static Random random = new Random();

        /// <summary>
        /// Stylesheet written as raw markup at the top of every render. square-tile uses
        /// padding-top 100% of the width so tiles stay square, with the inner div stretched over
        /// that box, and highlight adds the black border that marks a chosen tile.
        /// </summary>
        private const string pageStyle = @"<style>

    body {
        overflow: visible !important;
    }

    .sticky-top-content {
        position: sticky;
        top: 0;
        z-index: 2;
        backdrop-filter: blur(8px);
        -webkit-backdrop-filter: blur(8px);
        gap: 0 !important;
    }

    .square-tile {
        position: relative;
        width: 100%;
        padding-top: 100%; /* Makes the height equal to the width */
        overflow: hidden;
    }

        .square-tile > div {
            position: absolute;
            top: 0;
            left: 0;
            bottom: 0;
            right: 0;
            display: flex;
            align-items: center;
            justify-content: center;
        }

    .highlight {
        border: 2px solid black; /* Highlight with a black border */
    }

    .mud-paper.mud-paper-outlined.mud-paper-square.d-flex.align-center.justify-center.mud-width-full.py-6.square-tile.rounded-lg {
        color: #6c757d;
    }

    .d-flex.flex-column.gap-3.px-8.pb-12 {
        gap: 6px !important;
    }

</style>

";

        protected override void BuildRenderTree(RenderTreeBuilder builder)
        {
            builder.AddMarkupContent(0, pageStyle);

            builder.OpenComponent<MudStack>(1);
            builder.AddAttribute(2, "Class", "sticky-top-content");
            // The header lambda gets its own builder, so its sequence numbers restart at 0; the
            // sticky-top-content class keeps the prompt and preview in view while the options
            // scroll.
            builder.AddAttribute(3, "ChildContent", (RenderFragment)(header =>
            {
                header.OpenComponent<MudText>(0);
                header.AddAttribute(1, "Typo", Typo.body1);
                header.AddAttribute(2, "Align", Align.Center);
                header.AddAttribute(3, "Class", "pt-8");
                header.AddAttribute(4, "ChildContent", (RenderFragment)(text =>
                    text.AddMarkupContent(0, "ลองนึกหนุกๆ <br>\r\n        ถ้าแกเป็นรองเท้าสักคู่ <br>\r\n        มันน่าจะหน้าตาแบบไหน?")));
                header.CloseComponent();

                header.OpenComponent<MudImage>(5);
                // Reads the path last set by UpdateColor, UpdateLacesStyle or UpdateHeelStyle;
                // before any of those run, it shows whatever UserState already holds.
                header.AddAttribute(6, "Src", UserState.ShoeImage);
                header.AddAttribute(7, "Alt", "Placeholder");
                // The style caps the image at maxWidth, while Width follows the chosen size, e.g.
                // 270 after the 90 tile is clicked.
                header.AddAttribute(8, "Style", GetImageStyle());
                header.AddAttribute(9, "Width", ImageWidth);
                header.AddAttribute(10, "Class", "pb-4 align-self-center");
                header.CloseComponent();
            }));
            builder.CloseComponent();

            builder.OpenComponent<MudLayout>(4);
            builder.AddAttribute(5, "ChildContent", (RenderFragment)(layout =>
            {
                layout.OpenComponent<MudMainContent>(0);
                layout.AddAttribute(1, "ChildContent", (RenderFragment)(main =>
                {
                    main.OpenComponent<MudContainer>(0);
                    main.AddAttribute(1, "MaxWidth", MaxWidth.Small);
                    main.AddAttribute(2, "ChildContent", (RenderFragment)(container =>
                    {
                        container.OpenElement(0, "div");
                        container.AddAttribute(1, "class", "main-content");
                        container.OpenComponent<MudStack>(2);
                        container.AddAttribute(3, "Class", "px-8 pb-12");
                        // BuildOptions is cast to a RenderFragment so it runs with the stack's
                        // child builder rather than the outer one.
                        container.AddAttribute(4, "ChildContent", (RenderFragment)BuildOptions);
                        container.CloseComponent();
                        container.CloseElement();
                    }));
                    main.CloseComponent();
                }));
                layout.CloseComponent();
            }));
            builder.CloseComponent();
        }

        private void BuildOptions(RenderTreeBuilder builder)
        {
            // Each section title and grid takes one top-level sequence number (0 to 12, then 13 to
            // 28 for the text field and button); the helpers open regions so their inner numbering
            // can restart at 0 without clashing.
            AddSectionTitle(builder, 0, "เลือก SIZE", "pt-2");
            AddGrid(builder, 1, grid =>
            {
                // Each handler is created with this component as receiver, so the component
                // re-renders after a click and IsSelectedSize moves the highlight; the numbers
                // passed are percentages of maxWidth, not shoe sizes.
                AddTile(grid, 0, IsSelectedSize(90), EventCallback.Factory.Create<MouseEventArgs>(this, () => UpdateSize(90)), Text("28-36"));
                AddTile(grid, 1, IsSelectedSize(95), EventCallback.Factory.Create<MouseEventArgs>(this, () => UpdateSize(95)), Text("37-43"));
                AddTile(grid, 2, IsSelectedSize(100), EventCallback.Factory.Create<MouseEventArgs>(this, () => UpdateSize(100)), Text("44-49"));
            });

            AddSectionTitle(builder, 2, "เลือกสี", "pt-4");
            AddGrid(builder, 3, grid =>
            {
                // Color tiles pass their own class strings with background and text colors, so
                // IsSelectedColor appends highlight to these strings rather than to tile.
                AddTile(grid, 0, IsSelectedColor("d-flex align-center justify-center mud-width-full py-6 grey darken-4 text-white square-tile rounded-lg", ShoeColor.black.ToString()),
                    EventCallback.Factory.Create<MouseEventArgs>(this, () => UpdateColor(ShoeColor.black)), Text("ดำ"));
                AddTile(grid, 1, IsSelectedColor("d-flex align-center justify-center mud-width-full py-6 square-tile rounded-lg ", ShoeColor.white.ToString()),
                    EventCallback.Factory.Create<MouseEventArgs>(this, () => UpdateColor(ShoeColor.white)), Text("ขาว"));
                AddTile(grid, 2, IsSelectedColor("d-flex align-center justify-center mud-width-full py-6 brown text-white square-tile rounded-lg ", ShoeColor.brown.ToString()),
                    EventCallback.Factory.Create<MouseEventArgs>(this, () => UpdateColor(ShoeColor.brown)), Text("น้ำตาล"));
                // The random tile keeps a fixed class and is never highlighted; after a click the
                // highlight lands on whichever color tile GetRandomShoeColor picked, which may be
                // the color already selected.
                AddTile(grid, 3, "d-flex align-center justify-center mud-width-full py-6 text-black square-tile rounded-lg",
                    EventCallback.Factory.Create<MouseEventArgs>(this, () => UpdateColor(GetRandomShoeColor())), Text("สุ่ม"));
            });

            AddSectionTitle(builder, 4, "เลือกเชือก", "pt-4");
            AddGrid(builder, 5, grid =>
            {
                // Lace numbers are stored zero-padded by UpdateLacesStyle, e.g. 2 becomes "02",
                // and IsSelectedLace pads the same way to compare.
                AddTile(grid, 0, IsSelectedLace(1), EventCallback.Factory.Create<MouseEventArgs>(this, () => UpdateLacesStyle(1)), Text("1"));
                AddTile(grid, 1, IsSelectedLace(2), EventCallback.Factory.Create<MouseEventArgs>(this, () => UpdateLacesStyle(2)), Text("2"));
                AddTile(grid, 2, IsSelectedLace(3), EventCallback.Factory.Create<MouseEventArgs>(this, () => UpdateLacesStyle(3)), Text("3"));
            });

            AddSectionTitle(builder, 6, "ใส่แบบไหน", "pt-4");
            AddGrid(builder, 7, grid =>
            {
                AddTile(grid, 0, IsSelectedHeel(HeelStyle.closeheel), EventCallback.Factory.Create<MouseEventArgs>(this, () => UpdateHeelStyle(HeelStyle.closeheel)), Text("ปกติ"));
                AddTile(grid, 1, IsSelectedHeel(HeelStyle.openheel), EventCallback.Factory.Create<MouseEventArgs>(this, () => UpdateHeelStyle(HeelStyle.openheel)), Text("เหยียบส้น"));
            });

            AddSectionTitle(builder, 8, "เลือก BRAND", "pt-4");
            AddGrid(builder, 9, grid =>
            {
                // All four brand tiles show the same logo; only the number passed to UpdateIxneza
                // tells them apart.
                AddTile(grid, 0, IsSelectedIxneza(1), EventCallback.Factory.Create<MouseEventArgs>(this, () => UpdateIxneza(1)), BrandLogo);
                AddTile(grid, 1, IsSelectedIxneza(2), EventCallback.Factory.Create<MouseEventArgs>(this, () => UpdateIxneza(2)), BrandLogo);
                AddTile(grid, 2, IsSelectedIxneza(3), EventCallback.Factory.Create<MouseEventArgs>(this, () => UpdateIxneza(3)), BrandLogo);
                AddTile(grid, 3, IsSelectedIxneza(4), EventCallback.Factory.Create<MouseEventArgs>(this, () => UpdateIxneza(4)), BrandLogo);
            });

            AddSectionTitle(builder, 10, "เลือกชุด", "pt-4");
            AddGrid(builder, 11, grid =>
            {
                AddTile(grid, 0, IsSelectedClothing(Clothing.pants), EventCallback.Factory.Create<MouseEventArgs>(this, () => UpdateClothing(Clothing.pants)), Text("กางเกง"));
                AddTile(grid, 1, IsSelectedClothing(Clothing.skirt), EventCallback.Factory.Create<MouseEventArgs>(this, () => UpdateClothing(Clothing.skirt)), Text("กระโปรง"));
            });

            AddSectionTitle(builder, 12, "คำอุทานติดปาก..", "pt-4");
            builder.OpenComponent<MudTextField<string>>(13);
            // Immediate makes the field report each keystroke instead of waiting for blur; Value
            // and ValueChanged together bind it by hand to UserState.Exclamation.
            builder.AddAttribute(14, "Immediate", true);
            builder.AddAttribute(15, "Label", "");
            builder.AddAttribute(16, "Placeholder", "");
            builder.AddAttribute(17, "Variant", Variant.Outlined);
            builder.AddAttribute(18, "Class", "pb-8 text-grey rounded-xl");
            builder.AddAttribute(19, "Value", UserState.Exclamation);
            builder.AddAttribute(20, "ValueChanged", EventCallback.Factory.Create<string>(this, value => UserState.Exclamation = value));
            builder.CloseComponent();

            builder.OpenComponent<MudButton>(21);
            builder.AddAttribute(22, "Variant", Variant.Filled);
            builder.AddAttribute(23, "Class", "rounded-xl");
            // GoToNextStepAsync comes from the base class; nothing here checks that every section
            // has a choice before it runs.
            builder.AddAttribute(24, "onclick", EventCallback.Factory.Create<MouseEventArgs>(this, GoToNextStepAsync));
            builder.AddAttribute(25, "DisableElevation", true);
            builder.AddAttribute(26, "Size", Size.Large);
            builder.AddAttribute(27, "Color", Color.Secondary);
            builder.AddAttribute(28, "ChildContent", Text("ไปต่อ"));
            builder.CloseComponent();
        }

        /// <summary>
        /// Wraps a string as a fragment so labels can be passed where components expect
        /// ChildContent.
        /// </summary>
        private static RenderFragment Text(string text)
        {
            return builder => builder.AddContent(0, text);
        }

        /// <summary>
        /// Passed directly as the content fragment of each brand tile; width 100% lets the logo
        /// fill the square tile.
        /// </summary>
        private static void BrandLogo(RenderTreeBuilder builder)
        {
            builder.OpenComponent<MudImage>(0);
            builder.AddAttribute(1, "Src", "/images/ixneza-logo250.png");
            builder.AddAttribute(2, "Style", "width: 100%;");
            builder.CloseComponent();
        }

        /// <summary>
        /// The caller's sequence number marks the region, and the numbers 0 to 5 inside belong only
        /// to it, so repeated calls don't conflict in Blazor's diffing.
        /// </summary>
        private static void AddSectionTitle(RenderTreeBuilder builder, int sequence, string title, string cls)
        {
            builder.OpenRegion(sequence);
            builder.OpenComponent<MudText>(0);
            builder.AddAttribute(1, "Typo", Typo.h6);
            builder.AddAttribute(2, "Align", Align.Left);
            builder.AddAttribute(3, "Class", cls);
            builder.AddAttribute(4, "Color", Color.Secondary);
            builder.AddAttribute(5, "ChildContent", Text(title));
            builder.CloseComponent();
            builder.CloseRegion();
        }

        /// <summary>
        /// items is the caller's lambda that adds tiles; it runs with the grid's own builder.
        /// </summary>
        private static void AddGrid(RenderTreeBuilder builder, int sequence, RenderFragment items)
        {
            builder.OpenRegion(sequence);
            builder.OpenComponent<MudGrid>(0);
            builder.AddAttribute(1, "Spacing", 1);
            builder.AddAttribute(2, "ChildContent", items);
            builder.CloseComponent();
            builder.CloseRegion();
        }

        private static void AddTile(RenderTreeBuilder builder, int sequence, string cls, EventCallback<MouseEventArgs> onClick, RenderFragment content)
        {
            builder.OpenRegion(sequence);
            builder.OpenComponent<MudItem>(0);
            // Each tile spans 3 of MudGrid's 12 columns at every breakpoint, so a row holds four
            // tiles; three-tile sections leave one slot empty and two-tile sections fill half the
            // row.
            builder.AddAttribute(1, "xs", 3);
            builder.AddAttribute(2, "sm", 3);
            builder.AddAttribute(3, "md", 3);
            builder.AddAttribute(4, "lg", 3);
            builder.AddAttribute(5, "xl", 3);
            builder.AddAttribute(6, "ChildContent", (RenderFragment)(item =>
            {
                item.OpenComponent<MudPaper>(0);
                item.AddAttribute(1, "Elevation", 0);
                item.AddAttribute(2, "Outlined", true);
                item.AddAttribute(3, "Square", true);
                item.AddAttribute(4, "Class", cls);
                // The click handler is attached to the paper, so the whole tile is clickable.
                item.AddAttribute(5, "onclick", onClick);
                item.AddAttribute(6, "ChildContent", content);
                item.CloseComponent();
            }));
            builder.CloseComponent();
            builder.CloseRegion();
        }

        /// <summary>
        /// Returns tile, plus highlight when x equals the stored value; the other Is-selected
        /// methods follow the same pattern against their own values.
        /// </summary>
        public string IsSelectedSize(int x)
        {
            return SelectedSize == x ? $"{tile} highlight" : tile;
        }

        public string IsSelectedIxneza(int x)
        {
            return SelectedIxneza == x ? $"{tile} highlight" : tile;
        }

        public string IsSelectedColor(string cls, string color)
        {
            return UserState.Color == color ? $"{cls} highlight" : cls;
        }
        public string IsSelectedLace(int x)
        {
            // The match is against the padded string, so x = 1 matches the "01" stored by
            // UpdateLacesStyle(1).
            return UserState.LacesStyle == $"0{x}" ? $"{tile} highlight" : tile;
        }

        public string IsSelectedHeel(HeelStyle x)
        {
            // Compares against the enum name, which is the form UpdateHeelStyle stores.
            return UserState.Heel == x.ToString() ? $"{tile} highlight" : tile;

        }

        public string IsSelectedClothing(Clothing x)
        {
            return UserState.Clothing == x.ToString() ? $"{tile} highlight" : tile;

        }

        private string GetImageStyle()
        {
            // Uses the constant, not ImageWidth, so this cap stays at maxWidth whatever size is
            // chosen.
            return $"max-width: {maxWidth}px; align-self: center;";
        }
        // Method to calculate the percentage of a value
        private int CalculatePercentageOfMax(int max, double percentage)
        {
            // Divides by 100.0 so the product is not cut by integer division before the cast; the
            // cast then drops any fraction, e.g. 300 at 95 gives 285 and 300 at 90 gives 270.
            return (int)((max * percentage) / 100.0);
        }
        private void UpdateIxneza(int x)
        {
            // Only the brand highlight changes; the preview image and UserState are left as they
            // are.
            SelectedIxneza = x;
        }
        private async Task UpdateSize(int percentage)
        {
            SelectedSize = percentage; // Update the selected percentage
            // Size affects the preview width only; the image path stays the same.
            ImageWidth = CalculatePercentageOfMax(maxWidth, percentage);
        }

        private async Task UpdateColor(ShoeColor color)
        {
            UserState.Color = color.ToString(); // Update the color of the shoe
            // Rebuilds the full path from the current heel, color and laces, e.g. heel openheel,
            // color brown and laces 02 give /images/ixneza/openheel/ixneza-brown-02.png. If heel
            // or laces were never set here, their current UserState values go into the path
            // unchanged.
            UserState.ShoeImage = $"/images/ixneza/{UserState.Heel}/ixneza-{UserState.Color}-{UserState.LacesStyle}.png";
        }

        private async Task UpdateLacesStyle(int style)
        {
            UserState.LacesStyle = $"0{style}"; // Update the laces style of the shoe
            // Same path rule as UpdateColor; the three updates must keep one format for the
            // preview to match the selection.
            UserState.ShoeImage = $"/images/ixneza/{UserState.Heel}/ixneza-{UserState.Color}-{UserState.LacesStyle}.png";
        }

        private async Task UpdateHeelStyle(HeelStyle heelStyle)
        {
            UserState.Heel = heelStyle.ToString(); // Update the heel style of the shoe
            UserState.ShoeImage = $"/images/ixneza/{UserState.Heel}/ixneza-{UserState.Color}-{UserState.LacesStyle}.png";
        }
        private async Task UpdateClothing(Clothing clothing)
        {
            // Clothing is saved but does not change the preview image.
            UserState.Clothing = clothing.ToString(); // Update the clothing
        }

        private static ShoeColor GetRandomShoeColor()
        {
            // Picks with equal chance among every defined ShoeColor value; random.Next's upper
            // bound is exclusive, so the index stays inside the array.
            var values = Enum.GetValues(typeof(ShoeColor));
            return (ShoeColor)values.GetValue(random.Next(values.Length));
        }
    }
}
