/*
 * Builds the closing results page of a multi-step flow from the shared UserState inherited from
 * Journey. The page shows an optional result card image with a Save button, several text blocks
 * filled from the user's answers, one clickable panel per selected boost badge, a sub-scale tip
 * and a button that navigates away. When UserState.CardImageUrl is set, OnInitializedAsync
 * downloads that image over HttpClient and turns it into a base64 data URL in posterBase64, while
 * url keeps the original address for the img tag. After a render, OnAfterRenderAsync hands the
 * data URL once to the long-press script emitted at the end of the render tree, and SaveImage
 * hands it to the download script. Both script calls are skipped while posterBase64 is blank, so a
 * failed download quietly leaves saving inactive.
 */
using IxreFen.Components;
using IxreFen.Models;
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Rendering;
using Microsoft.AspNetCore.Components.Web;
using Microsoft.JSInterop;
using MudBlazor;
using System;
using System.Net.Http;
using System.Threading.Tasks;

namespace IxreFen.Pages
{
    /// <summary>
    /// Makes the component routable at /final.
    /// </summary>
    [Route("/final")]
    public class Final : Journey
    {
        /// <summary>
        /// Used only by OpenBadgeDialog to show a BadgeDialog for a clicked badge.
        /// </summary>
        [Inject] private IDialogService DialogService { get; set; }

        /// <summary>
        /// Used only by GetBase64ImageFromUrl to download the card image.
        /// </summary>
        [Inject] private HttpClient Http { get; set; }
        /// <summary>
        /// Original card image address used as the img src; stays null until OnInitializedAsync
        /// finishes its download, and is never set when CardImageUrl is empty.
        /// </summary>
        private string url;
        /// <summary>
        /// Data URL of the downloaded card image, or null when there is no card or the download
        /// failed; both JavaScript save paths check it before doing anything.
        /// </summary>
        private string posterBase64;
        /// <summary>
        /// Ensures the long-press listener is attached to the image only once, however many times
        /// the page re-renders.
        /// </summary>
        private bool longPressReady;

        /// <summary>
        /// Writes the render tree by hand with literal sequence numbers. The renderer's diff
        /// matches frames between renders by these numbers, so each position keeps a fixed, unique
        /// number, including frames inside the conditional image block and the badge loop.
        /// </summary>
        protected override void BuildRenderTree(RenderTreeBuilder builder)
        {
            // Page-local styles: they vertically centre the xs-7 grid cells used in the badge rows
            // and set the size of the badge-text class given to each badge title.
            builder.AddMarkupContent(0, "<style>\r\n    .mud-grid-item.mud-grid-item-xs-7.mud-grid-item-sm-7 {\r\n        align-self: center;\r\n    }\r\n\r\n    .badge-text {\r\n        font-size: 0.925rem !important;\r\n    }\r\n\r\n</style>\r\n\r\n\r\n");
            builder.OpenComponent<MudStack>(1);
            builder.AddComponentParameter(2, "Class", "pb-16 pt-8");
            builder.AddAttribute(3, "ChildContent", (RenderFragment)(stack =>
            {
                // The image and its Save button appear only when a card URL exists. While the
                // download in OnInitializedAsync is still pending, a render can occur with url
                // still null, so the img has no src until the download completes.
                if (!string.IsNullOrEmpty(UserState.CardImageUrl))
                {
                    stack.OpenElement(4, "div");
                    stack.AddAttribute(5, "class", "pb-2");
                    stack.OpenElement(6, "img");
                    // This id must match the first argument passed to setupLongPressToSaveImage in
                    // OnAfterRenderAsync, or the script will not find the element.
                    stack.AddAttribute(7, "id", "img-result");
                    stack.AddAttribute(8, "src", url);
                    stack.AddAttribute(9, "alt", "Placeholder");
                    stack.AddAttribute(10, "style", "width: 100%; max-width: 580px; align-self: center;");
                    stack.CloseElement();
                    stack.CloseElement();

                    stack.OpenComponent<MudButton>(11);
                    stack.AddComponentParameter(12, "Variant", Variant.Filled);
                    stack.AddComponentParameter(13, "Class", "rounded-xl mb-8");
                    stack.AddComponentParameter(14, "Color", Color.Info);
                    stack.AddComponentParameter(15, "DisableElevation", true);
                    // The click handler does nothing until posterBase64 holds a data URL.
                    stack.AddComponentParameter(16, "onclick", EventCallback.Factory.Create<MouseEventArgs>(this, SaveImage));
                    stack.AddComponentParameter(17, "Size", Size.Large);
                    stack.AddAttribute(18, "ChildContent", (RenderFragment)(button =>
                    {
                        button.AddMarkupContent(19, "\r\n            Save\r\n        ");
                    }));
                    stack.CloseComponent();
                }

                stack.OpenComponent<MudText>(20);
                stack.AddComponentParameter(21, "Typo", Typo.body1);
                stack.AddComponentParameter(22, "Align", Align.Center);
                stack.AddComponentParameter(23, "Class", "mx-5");
                stack.AddAttribute(24, "ChildContent", (RenderFragment)(text =>
                {
                    text.AddMarkupContent(25, "\r\n        กว่า ");
                    text.OpenElement(26, "strong");
                    // Steps is written as text content, so the renderer HTML-encodes it.
                    text.AddContent(27, UserState.Steps);
                    text.CloseElement();
                    text.AddMarkupContent(28, " วัน <br>\r\n        ที่ผ่านมาก็มีเรื่องราวที่น่าจดจำเหมือนกันนะ <br>\r\n        ");
                    text.OpenElement(29, "strong");
                    text.AddMarkupContent(30, "“ ");
                    // Coalescing to an empty string still renders the surrounding quote marks when
                    // no story was entered.
                    text.AddContent(31, UserState.SharedStory ?? "");
                    text.AddMarkupContent(32, " ”");
                    text.CloseElement();
                }));
                stack.CloseComponent();
                stack.AddMarkupContent(33, "\r\n\r\n    ");

                stack.OpenComponent<MudText>(34);
                stack.AddComponentParameter(35, "Typo", Typo.body1);
                stack.AddComponentParameter(36, "Align", Align.Center);
                stack.AddComponentParameter(37, "Class", "mx-5");
                stack.AddAttribute(38, "ChildContent", (RenderFragment)(text =>
                {
                    text.AddMarkupContent(39, "\r\n        ขอบคุณตัวเองมาก ที่ผ่านมาได้ขนาดนี้ <br>\r\n        ");
                    text.OpenElement(40, "strong");
                    text.AddMarkupContent(41, "“ ");
                    text.AddContent(42, UserState.Appriciate ?? "");
                    text.AddMarkupContent(43, " ”");
                    text.CloseElement();
                }));
                stack.CloseComponent();
                stack.AddMarkupContent(44, "\r\n\r\n    ");

                stack.OpenComponent<MudText>(45);
                stack.AddComponentParameter(46, "Typo", Typo.body1);
                stack.AddComponentParameter(47, "Align", Align.Center);
                stack.AddComponentParameter(48, "Class", "mx-5");
                stack.AddAttribute(49, "ChildContent", (RenderFragment)(text =>
                {
                    text.AddMarkupContent(50, "\r\n        ร่องรอยใต้พื้นรองเท้า : <br>\r\n        ");
                    text.OpenElement(51, "strong");
                    // When Soles is null this adds null content, which leaves the strong element
                    // empty instead of throwing.
                    text.AddContent(52, UserState.Soles?.Charactor);
                    text.CloseElement();
                    text.AddMarkupContent(53, " <br>\r\n\r\n        ");
                    // Wrapping the text in MarkupString inserts SubHeadline as HTML, so any tags
                    // it contains are rendered as elements rather than shown as text.
                    text.AddContent(54, new MarkupString(UserState.Soles?.SubHeadline ?? string.Empty));
                }));
                stack.CloseComponent();
                stack.AddMarkupContent(55, "\r\n\r\n    ");

                stack.OpenComponent<MudText>(56);
                stack.AddComponentParameter(57, "Typo", Typo.body1);
                stack.AddComponentParameter(58, "Align", Align.Center);
                stack.AddComponentParameter(59, "Class", "mx-5");
                stack.AddAttribute(60, "ChildContent", (RenderFragment)(text =>
                {
                    // Detail is also inserted as HTML; a null Soles or Detail renders nothing.
                    text.AddContent(61, new MarkupString(UserState.Soles?.Detail ?? string.Empty));
                }));
                stack.CloseComponent();
                stack.AddMarkupContent(62, "\r\n\r\n    ");

                stack.OpenComponent<MudText>(63);
                stack.AddComponentParameter(64, "Typo", Typo.body2);
                stack.AddComponentParameter(65, "Align", Align.Center);
                stack.AddComponentParameter(66, "Color", Color.Secondary);
                stack.AddComponentParameter(67, "Class", "mx-5 pt-3");
                stack.AddAttribute(68, "ChildContent", (RenderFragment)(text =>
                {
                    text.AddMarkupContent(69, "<strong>Badge ติดรองเท้า</strong> <br>\r\n        สำหรับเติมความใจดีให้ตัวเองแบบ Extra\r\n    ");
                }));
                stack.CloseComponent();

                // Renders one clickable panel per selected badge; a null list is treated as empty,
                // so no panels appear.
                foreach (var item in UserState.SelectedBoostBadges ?? Array.Empty<BoostBadge>())
                {
                    stack.OpenComponent<MudPaper>(70);
                    stack.AddComponentParameter(71, "Elevation", 0);
                    stack.AddComponentParameter(72, "Class", "rounded-xl py-2 element-clickable");
                    // The foreach variable is a fresh variable on each iteration, so each panel's
                    // lambda opens the dialog for its own badge.
                    stack.AddComponentParameter(73, "onclick", EventCallback.Factory.Create<MouseEventArgs>(this, () => OpenBadgeDialog(item)));
                    stack.AddAttribute(74, "ChildContent", (RenderFragment)(paper =>
                    {
                        paper.OpenComponent<MudGrid>(75);
                        paper.AddAttribute(76, "ChildContent", (RenderFragment)(grid =>
                        {
                            grid.OpenComponent<MudItem>(77);
                            // Image cell spans 4 of the grid's 12 columns and the title cell spans
                            // 7, at both the xs and sm breakpoints.
                            grid.AddComponentParameter(78, "xs", 4);
                            grid.AddComponentParameter(79, "sm", 4);
                            grid.AddAttribute(80, "ChildContent", (RenderFragment)(cell =>
                            {
                                cell.OpenComponent<MudImage>(81);
                                cell.AddComponentParameter(82, "Src", item.BaseImageUrl);
                                cell.AddComponentParameter(83, "Style", "width: 100%;");
                                cell.CloseComponent();
                            }));
                            grid.CloseComponent();
                            grid.AddMarkupContent(84, "\r\n                ");

                            grid.OpenComponent<MudItem>(85);
                            grid.AddComponentParameter(86, "xs", 7);
                            grid.AddComponentParameter(87, "sm", 7);
                            grid.AddAttribute(88, "ChildContent", (RenderFragment)(cell =>
                            {
                                cell.OpenComponent<MudText>(89);
                                cell.AddComponentParameter(90, "Color", Color.Secondary);
                                cell.AddComponentParameter(91, "Align", Align.Start);
                                cell.AddComponentParameter(92, "Class", "badge-text");
                                cell.AddAttribute(93, "ChildContent", (RenderFragment)(text =>
                                {
                                    // The title shown depends on the current SelfCompassionScore,
                                    // the same value passed to GetBadgeTitle when the dialog
                                    // opens.
                                    text.AddContent(94, item.GetBadgeTitle(UserState.SelfCompassionScore));
                                }));
                                cell.CloseComponent();
                            }));
                            grid.CloseComponent();
                        }));
                        paper.CloseComponent();
                    }));
                    stack.CloseComponent();
                }

                stack.OpenComponent<MudText>(95);
                stack.AddComponentParameter(96, "Typo", Typo.body1);
                stack.AddComponentParameter(97, "Align", Align.Center);
                stack.AddComponentParameter(98, "Class", "mx-5 pt-3");
                stack.AddAttribute(99, "ChildContent", (RenderFragment)(text =>
                {
                    text.AddMarkupContent(100, "\r\n        ก่อนไปลุยต่อ ลองนี่! <br>\r\n        ");
                    text.OpenElement(101, "strong");
                    text.AddMarkupContent(102, "“");
                    // For an unrecognised or null sub-scale, both helpers return an empty string,
                    // which leaves an empty pair of quote marks and an empty bold line.
                    text.AddContent(103, GetSubScaleTitle(UserState.SubScale));
                    text.AddMarkupContent(104, "”");
                    text.CloseElement();
                    text.AddMarkupContent(105, " <br>\r\n        ");
                    text.OpenElement(106, "strong");
                    text.AddContent(107, GetSubScaleDescription(UserState.SubScale));
                    text.CloseElement();
                }));
                stack.CloseComponent();
                stack.AddMarkupContent(108, "\r\n\r\n    ");

                stack.OpenComponent<MudText>(109);
                stack.AddComponentParameter(110, "Typo", Typo.body1);
                stack.AddComponentParameter(111, "Align", Align.Center);
                stack.AddComponentParameter(112, "Class", "mx-5");
                stack.AddAttribute(113, "ChildContent", (RenderFragment)(text =>
                {
                    text.AddMarkupContent(114, "\r\n        ชีวิตก็เหมือนรองเท้า <br>\r\n        เราล้วนมีร่องรอยเฉพาะของตัวเอง <br>\r\n        จดจำไว้ตอบใจให้มั่น <br>\r\n        “โทษที พอดีเราไม่เหมือนกัน” :) <br>\r\n        ไปต่อในจังหวะที่พอดีกับตัวเอง\r\n\r\n    ");
                }));
                stack.CloseComponent();
                stack.AddMarkupContent(115, "\r\n\r\n    ");

                stack.OpenComponent<MudText>(116);
                stack.AddComponentParameter(117, "Typo", Typo.body2);
                stack.AddComponentParameter(118, "Align", Align.Center);
                stack.AddComponentParameter(119, "Class", "mx-5 pt-4");
                stack.AddComponentParameter(120, "Style", "color: #020103 !important");
                stack.AddAttribute(121, "ChildContent", (RenderFragment)(text =>
                {
                    text.AddMarkupContent(122, "\r\n        อย่าบอกนะ!...ใช่แล้ววว <br>\r\n        Website นี้ได้รับการสนับสนุนโดยนันยาง <br>\r\n        แต่ถ้าใครอยากสนับสนุนนันยางบ้าง <br>\r\n        ก็ขอบคุณนะ\r\n    ");
                }));
                stack.CloseComponent();
                stack.AddMarkupContent(123, "\r\n\r\n    ");

                stack.OpenComponent<MudButton>(124);
                stack.AddComponentParameter(125, "Variant", Variant.Filled);
                stack.AddComponentParameter(126, "Style", "background-color: #020203;");
                stack.AddComponentParameter(127, "DisableElevation", true);
                // Wired to GoIxneza, which leaves the app for an external address.
                stack.AddComponentParameter(128, "onclick", EventCallback.Factory.Create<MouseEventArgs>(this, GoIxneza));
                stack.AddComponentParameter(129, "Size", Size.Large);
                stack.AddComponentParameter(130, "Class", "text-white rounded-xl");
                stack.AddAttribute(131, "ChildContent", (RenderFragment)(button =>
                {
                    button.AddMarkupContent(132, "\r\n        daldatec พอดีไม่เหมือนกัน\r\n    ");
                }));
                stack.CloseComponent();
            }));
            builder.CloseComponent();
            builder.AddMarkupContent(133, "\r\n\r\n");
            // Defines the two JavaScript functions called through JsRuntime; their names must
            // match the strings passed to InvokeVoidAsync. Both trigger a download by clicking an
            // anchor that has a download attribute. The long-press one replaces the image's
            // context menu with a download of the data URL.
            builder.AddMarkupContent(134, "<script>\r\n    function saveImageToFile(dataUrl) {\r\n        var a = document.createElement('a');\r\n        a.href = dataUrl;\r\n        a.download = 'พอดีไม่เหมือนกัน.png';  // Set the file name for the download\r\n        document.body.appendChild(a);\r\n        a.click();\r\n        document.body.removeChild(a);\r\n    }\r\n\r\n    function setupLongPressToSaveImage(imageId, dataUrl) {\r\n        var imageElement = document.getElementById(imageId);\r\n        imageElement.addEventListener('contextmenu', function (ev) {\r\n            ev.preventDefault();  // Prevent the context menu on long press\r\n            var a = document.createElement('a');\r\n            a.href = dataUrl;\r\n            a.download = \"พอดีไม่เหมือนกัน.png\"; // Provide a default filename for the download\r\n            a.click();\r\n            return false;\r\n        }, false);\r\n    }\r\n</script>");
        }

        /// <summary>
        /// Runs after every render. Attaches the long-press handler on the first render that finds
        /// posterBase64 filled. posterBase64 is set only when CardImageUrl is non-empty, which is
        /// also the condition for rendering the img, so the element exists by then.
        /// </summary>
        protected override async Task OnAfterRenderAsync(bool firstRender)
        {
            await base.OnAfterRenderAsync(firstRender);

            if (!longPressReady)

            {
                if (!string.IsNullOrWhiteSpace(posterBase64))
                {
                    // The flag is set before the await, so a render that completes while the
                    // interop call is pending cannot attach a second listener.
                    longPressReady = true;
                    await JsRuntime.InvokeVoidAsync("setupLongPressToSaveImage", "img-result", posterBase64);
                }
            }
        }

        /// <summary>
        /// Starts a browser download of the card image; it does nothing while the download is
        /// unfinished or after it failed.
        /// </summary>
        private async Task SaveImage()
        {
            if (!string.IsNullOrWhiteSpace(posterBase64))
            {
                await JsRuntime.InvokeVoidAsync("saveImageToFile", posterBase64);
            }
        }





        /// <summary>
        /// Opens a BadgeDialog with the badge image, title and text, the last two computed from the
        /// current SelfCompassionScore. DialogParameters keys are matched to the dialog's component
        /// parameters by name.
        /// </summary>
        private void OpenBadgeDialog(BoostBadge boostBadge)
        {
            // The dialog has no close button and can be closed with Escape; FullWidth with
            // MaxWidth.Medium lets it stretch only up to the medium width.
            var options = new DialogOptions { CloseButton = false, MaxWidth = MaxWidth.Medium, FullWidth = true, CloseOnEscapeKey = true };
            var parameters = new DialogParameters();
            parameters.Add("ImageUrl", boostBadge.BaseImageUrl);
            parameters.Add("Headline", boostBadge.GetBadgeTitle(UserState.SelfCompassionScore));
            parameters.Add("SubHeadline", boostBadge.GetBadgeText(UserState.SelfCompassionScore));
            // The empty first argument gives the dialog no title.
            DialogService.Show<BadgeDialog>("", parameters, options);
        }


        /// <summary>
        /// Maps the six sub-scale names in pairs to three titles: Self-Kindness and Self-Judgement
        /// share one, Common Humanity and Isolation share one, and Mindfulness and
        /// Over-Identification share one. Any other value, including null, falls to the discard arm
        /// and returns an empty string.
        /// </summary>
        private string GetSubScaleTitle(string subScale)
        {
            return subScale switch
            {
                "Self-Kindness" => "ลองขอบคุณตัวเอง",
                "Self-Judgement" => "ลองขอบคุณตัวเอง",
                "Common Humanity" => "เข้าใจว่าไม่ต้องเพอร์เฟกต์",
                "Isolation" => "เข้าใจว่าไม่ต้องเพอร์เฟกต์",
                "Mindfulness" => "ฝึกรับรู้แบบไม่ตัดสิน",
                "Over-Identification" => "ฝึกรับรู้แบบไม่ตัดสิน",
                _ => ""
            };
        }

        /// <summary>
        /// Uses the same pairing as GetSubScaleTitle, so the two switches must be changed together
        /// to keep each title next to its matching description.
        /// </summary>
        private string GetSubScaleDescription(string subScale)
        {
            return subScale switch
            {
                "Self-Kindness" => "อย่าดุดันไม่เกรงใจใครกับตัวเองแบบไม่พัก ซัพใจเพื่อนยังไงก็เก็บมาใช้เองด้วย ให้กำลังใจตัวเองบ้าง อย่าดุเกิ้นน",
                "Self-Judgement" => "อย่าดุดันไม่เกรงใจใครกับตัวเองแบบไม่พัก ซัพใจเพื่อนยังไงก็เก็บมาใช้เองด้วย ให้กำลังใจตัวเองบ้าง อย่าดุเกิ้นน",
                "Common Humanity" => "เราต่างเป็นผู้คนที่ไม่มีใครสมบูรณ์แบบ ยอมรับแล้วก็กลมกลืนลื่นไถลให้สนุกไปกับความไม่สมบูรณ์ได้ ",
                "Isolation" => "เราต่างเป็นผู้คนที่ไม่มีใครสมบูรณ์แบบ ยอมรับแล้วก็กลมกลืนลื่นไถลให้สนุกไปกับความไม่สมบูรณ์ได้ ",
                "Mindfulness" => "มองสิ่งต่างๆ และความรู้สึกที่เกิดให้เหมือนเมฆก้อนหนึ่ง เมฆเป็นส่วนหนึ่งของท้องฟ้ากว้าง มันจึงไม่ใช่ทั้งหมดที่เราเป็นและจะพัดผ่านไปในที่สุด",
                "Over-Identification" => "มองสิ่งต่างๆ และความรู้สึกที่เกิดให้เหมือนเมฆก้อนหนึ่ง เมฆเป็นส่วนหนึ่งของท้องฟ้ากว้าง มันจึงไม่ใช่ทั้งหมดที่เราเป็นและจะพัดผ่านไปในที่สุด",
                _ => ""
            };
        }

        /// <summary>
        /// Downloads the card image before the page shows it. For example, if the request returns a
        /// 404, GetBase64ImageFromUrl returns null. url is still set, so the image displays, but
        /// Save and long press do nothing.
        /// </summary>
        protected override async Task OnInitializedAsync()
        {
            await base.OnInitializedAsync();

            if (!string.IsNullOrEmpty(UserState.CardImageUrl))
            {

                posterBase64 = await GetBase64ImageFromUrl(UserState.CardImageUrl);
                url = UserState.CardImageUrl;
            }


        }
        /// <summary>
        /// Navigates to a fixed external address without forcing a reload and without replacing the
        /// history entry.
        /// </summary>
        public void GoIxneza()
        {
            NavigationManager.NavigateTo("https://www.youtube.com/watch?v=qMGM6y-7z8o", false, false);
        }

        /// <summary>
        /// Returns the image as a data URL string, or null on any exception. The media type in the
        /// prefix is the fixed string image/jpeg; the response's Content-Type is not read. Base64
        /// turns every 3 bytes into 4 characters, so a 30,000-byte image becomes 40,000 characters
        /// plus the prefix.
        /// </summary>
        public async Task<string?> GetBase64ImageFromUrl(string imageUrl)
        {
            try
            {
                // Fetch the image as a byte array
                var response = await Http.GetAsync(imageUrl);
                // A non-success status throws HttpRequestException here, which the catch below
                // turns into a null result.
                response.EnsureSuccessStatusCode();

                // Read the byte array
                byte[] imageBytes = await response.Content.ReadAsByteArrayAsync();

                // Convert byte array to Base64 string
                string base64String = Convert.ToBase64String(imageBytes);

                // Add the Base64 prefix
                string base64ImageString = $"data:image/jpeg;base64,{base64String}";

                // The full string is passed straight to the JavaScript functions, which use it as
                // an anchor href.
                return base64ImageString;
            }
            catch (Exception ex)
            {
                // Handle exceptions (e.g., network errors, invalid URL)
                Console.WriteLine("Error fetching or converting image: " + ex.Message);
                // Null signals failure to the caller; OnInitializedAsync stores it as is, and both
                // save paths then skip their work.
                return null;
            }
        }

    }
}
