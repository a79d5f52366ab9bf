/*
 * Builds the HTML for one text input that carries its filter type, and for the two custom types
 * its character set, as data attributes. The constructor seeds the value from the view data entry
 * of the same name. SetValue and SetHtmlAttributes each return the instance for chaining and
 * change the value and the extra attributes before ToHtmlString renders the tag.
 */
using System;
using System.Collections.Generic;
using System.Web;
using System.Web.Mvc;

namespace Helpers
{
    /// <summary>
    /// A text box whose filter type, and for the custom types its character set, is rendered as
    /// data attributes that Resources/js/scripts.js reads to filter what a user types.
    /// </summary>
    public class FilteredTextBox : IHtmlString
    {
        public enum FilterType
        {
            AlphabeticCharacter,
            Numbers,
            DecimalNumbers,
            DecimalNumbersWithGroupSeparator,
            CustomValidCharacters,
            CustomInvalidCharacters
        }

        private readonly string name;
        private readonly FilterType filterType;
        private readonly string validCharacters;
        private readonly string invalidCharacters;
        private object value;
        private IDictionary<string, object> htmlAttributes;

        public FilteredTextBox(HtmlHelper htmlHelper, string name, FilterType filterType, string validCharacters, string invalidCharacters)
        {
            this.name = name;
            this.filterType = filterType;
            this.validCharacters = validCharacters;
            this.invalidCharacters = invalidCharacters;
            // Without a value of its own the box shows the view data's value of that name.
            value = htmlHelper.ViewData.Eval(name);
        }

        public FilteredTextBox SetValue(object value)
        {
            this.value = value;
            return this;
        }

        public FilteredTextBox SetHtmlAttributes(IDictionary<string, object> htmlAttributes)
        {
            this.htmlAttributes = htmlAttributes;
            return this;
        }

        public string ToHtmlString()
        {
            var tagBuilder = new TagBuilder("input");
            // Caller attributes are merged first, so the later merges that pass true override any
            // name, value or data-filter-type they hold, while type, added without true, keeps a
            // type the caller gave.
            tagBuilder.MergeAttributes(htmlAttributes);
            tagBuilder.MergeAttribute("type", "text");
            tagBuilder.MergeAttribute("name", name, true);
            // GenerateId derives the id from the name, so a name such as Address.City gives the id
            // Address_City.
            tagBuilder.GenerateId(name);
            // A null value renders as an empty value attribute.
            tagBuilder.MergeAttribute("value", Convert.ToString(value), true);
            // The enum member's name goes out as it stands, for example DecimalNumbers.
            tagBuilder.MergeAttribute("data-filter-type", filterType.ToString(), true);
            if (filterType == FilterType.CustomValidCharacters)
            {
                tagBuilder.MergeAttribute("data-valid-characters", validCharacters, true);
            }
            else if (filterType == FilterType.CustomInvalidCharacters)
            {
                tagBuilder.MergeAttribute("data-invalid-characters", invalidCharacters, true);
            }

            return tagBuilder.ToString(TagRenderMode.SelfClosing);
        }
    }
}
