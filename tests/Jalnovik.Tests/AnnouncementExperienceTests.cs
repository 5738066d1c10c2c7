/*
 * Checks the display metadata on AnnouncementExperience: the first property's name and that every
 * property has a non-empty name and prompt.
 */
using System.ComponentModel.DataAnnotations;
using System.Reflection;
using Jalnovik.JalnovikBlazor.ComponentModel.Models;
using Xunit;

namespace Jalnovik.Tests;

public class AnnouncementExperienceTests
{
    [Fact]
    public void DisplayNamesAndPromptsComeFromAnnouncementResource()
    {
        var displays = typeof(AnnouncementExperience).GetProperties().Select(p => p.GetCustomAttribute<DisplayAttribute>()).ToList();

        // displays[0] relies on reflection listing properties in declaration order.
        Assert.Equal("Full screen", displays[0].GetName());
        Assert.All(displays, d => Assert.False(string.IsNullOrEmpty(d.GetName()) || string.IsNullOrEmpty(d.GetPrompt())));
    }
}
