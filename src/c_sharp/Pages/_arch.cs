using Microsoft.AspNetCore.Components;
using IxreFen.Components;
using IxreFen.Layout;

namespace IxreFen.Pages;
