/*
 * Provides HtmlHelper extension methods that each build a FilteredTextBox with one of six filter
 * types and return it to the view for further chaining or rendering. Each filter type has three
 * overloads that take an explicit field name and two strongly typed For overloads. The For
 * overloads take the field name and the current value from a lambda over the view model. Every
 * overload passes the filter type and two character strings to the FilteredTextBox constructor;
 * only the two custom-character types fill one of those strings, and all others pass string.Empty.
 * An optional value and HTML attributes are applied afterwards through SetValue and then
 * SetHtmlAttributes.
 */
using System;
using System.Collections.Generic;
using System.Web;
using System.Web.Mvc;
using System.Linq.Expressions;

namespace Helpers
{
    public static class HtmlExtensions
    {
        #region AlphabeticCharactersTextBox

        /// <summary>
        /// The bare overload calls neither SetValue nor SetHtmlAttributes, so the box keeps
        /// whatever the constructor sets up. The fourth and fifth arguments are empty here, as they
        /// are for every non-custom filter type.
        /// </summary>
        public static FilteredTextBox AlphabeticCharactersTextBox(this HtmlHelper htmlHelper, string name)
        {
            return new FilteredTextBox(htmlHelper, name, FilteredTextBox.FilterType.AlphabeticCharacter, string.Empty, string.Empty);
        }

        /// <summary>
        /// value is handed to SetValue unchanged, with no formatting or null check in this method.
        /// </summary>
        public static FilteredTextBox AlphabeticCharactersTextBox(this HtmlHelper htmlHelper, string name, object value)
        {
            return new FilteredTextBox(htmlHelper, name, FilteredTextBox.FilterType.AlphabeticCharacter, string.Empty, string.Empty).SetValue(value);
        }

        /// <summary>
        /// The attributes are applied to the object SetValue returns, after the value has been set.
        /// A null htmlAttributes dictionary is passed on without a check.
        /// </summary>
        public static FilteredTextBox AlphabeticCharactersTextBox(this HtmlHelper htmlHelper, string name, object value, IDictionary<string, object> htmlAttributes)
        {
            return new FilteredTextBox(htmlHelper, name, FilteredTextBox.FilterType.AlphabeticCharacter, string.Empty, string.Empty).SetValue(value).SetHtmlAttributes(htmlAttributes);
        }

        /// <summary>
        /// FromLambdaExpression evaluates the lambda against the model in htmlHelper.ViewData, so
        /// metadata.Model is the property's current value. GetExpressionText turns the lambda into
        /// the field name; for example, m =&gt; m.Address.City gives "Address.City".
        /// </summary>
        public static FilteredTextBox AlphabeticCharactersTextBoxFor<TModel, TProperty>(this HtmlHelper<TModel> htmlHelper, Expression<Func<TModel, TProperty>> expression)
        {
            ModelMetadata metadata = ModelMetadata.FromLambdaExpression(expression, htmlHelper.ViewData);
            object value = metadata.Model;
            string name = ExpressionHelper.GetExpressionText(expression);

            return new FilteredTextBox(htmlHelper, name, FilteredTextBox.FilterType.AlphabeticCharacter, string.Empty, string.Empty).SetValue(value);
        }

        /// <summary>
        /// Works like the single-argument For overload, then applies htmlAttributes last. TProperty
        /// only types the expression and has no effect on the chosen FilterType.
        /// </summary>
        public static FilteredTextBox AlphabeticCharactersTextBoxFor<TModel, TProperty>(this HtmlHelper<TModel> htmlHelper, Expression<Func<TModel, TProperty>> expression, IDictionary<string, object> htmlAttributes)
        {
            ModelMetadata metadata = ModelMetadata.FromLambdaExpression(expression, htmlHelper.ViewData);
            object value = metadata.Model;
            string name = ExpressionHelper.GetExpressionText(expression);

            return new FilteredTextBox(htmlHelper, name, FilteredTextBox.FilterType.AlphabeticCharacter, string.Empty, string.Empty).SetValue(value).SetHtmlAttributes(htmlAttributes);
        }

        #endregion

        #region NumbersTextBox

        /// <summary>
        /// Same shape as the alphabetic helpers, with only the FilterType argument changed. A
        /// change to the shared construction pattern therefore has to be repeated in every region
        /// of this class.
        /// </summary>
        public static FilteredTextBox NumbersTextBox(this HtmlHelper htmlHelper, string name)
        {
            return new FilteredTextBox(htmlHelper, name, FilteredTextBox.FilterType.Numbers, string.Empty, string.Empty);
        }

        /// <summary>
        /// The caller supplies the value directly, so it need not match anything in ViewData.
        /// </summary>
        public static FilteredTextBox NumbersTextBox(this HtmlHelper htmlHelper, string name, object value)
        {
            return new FilteredTextBox(htmlHelper, name, FilteredTextBox.FilterType.Numbers, string.Empty, string.Empty).SetValue(value);
        }

        /// <summary>
        /// Value first, then attributes, the same chain order used by every three-argument overload
        /// here.
        /// </summary>
        public static FilteredTextBox NumbersTextBox(this HtmlHelper htmlHelper, string name, object value, IDictionary<string, object> htmlAttributes)
        {
            return new FilteredTextBox(htmlHelper, name, FilteredTextBox.FilterType.Numbers, string.Empty, string.Empty).SetValue(value).SetHtmlAttributes(htmlAttributes);
        }

        /// <summary>
        /// The name is built from the expression text, so it follows the property path. For
        /// example, m =&gt; m.Quantity yields "Quantity", which lets the default model binder map a
        /// posted field back to that property.
        /// </summary>
        public static FilteredTextBox NumbersTextBoxFor<TModel, TProperty>(this HtmlHelper<TModel> htmlHelper, Expression<Func<TModel, TProperty>> expression)
        {
            ModelMetadata metadata = ModelMetadata.FromLambdaExpression(expression, htmlHelper.ViewData);
            object value = metadata.Model;
            string name = ExpressionHelper.GetExpressionText(expression);

            return new FilteredTextBox(htmlHelper, name, FilteredTextBox.FilterType.Numbers, string.Empty, string.Empty).SetValue(value);
        }

        /// <summary>
        /// The value is read from htmlHelper.ViewData at the moment of the call, so ViewData must
        /// already hold the model before the view reaches this helper.
        /// </summary>
        public static FilteredTextBox NumbersTextBoxFor<TModel, TProperty>(this HtmlHelper<TModel> htmlHelper, Expression<Func<TModel, TProperty>> expression, IDictionary<string, object> htmlAttributes)
        {
            ModelMetadata metadata = ModelMetadata.FromLambdaExpression(expression, htmlHelper.ViewData);
            object value = metadata.Model;
            string name = ExpressionHelper.GetExpressionText(expression);

            return new FilteredTextBox(htmlHelper, name, FilteredTextBox.FilterType.Numbers, string.Empty, string.Empty).SetValue(value).SetHtmlAttributes(htmlAttributes);
        }

        #endregion

        #region DecimalNumbersTextBox

        /// <summary>
        /// Differs from NumbersTextBox only in the FilterType passed to the constructor.
        /// </summary>
        public static FilteredTextBox DecimalNumbersTextBox(this HtmlHelper htmlHelper, string name)
        {
            return new FilteredTextBox(htmlHelper, name, FilteredTextBox.FilterType.DecimalNumbers, string.Empty, string.Empty);
        }

        /// <summary>
        /// value goes through SetValue as an object. Any conversion of a decimal to text is left to
        /// FilteredTextBox.
        /// </summary>
        public static FilteredTextBox DecimalNumbersTextBox(this HtmlHelper htmlHelper, string name, object value)
        {
            return new FilteredTextBox(htmlHelper, name, FilteredTextBox.FilterType.DecimalNumbers, string.Empty, string.Empty).SetValue(value);
        }

        /// <summary>
        /// Attributes come after the value in the chain, matching the other regions.
        /// </summary>
        public static FilteredTextBox DecimalNumbersTextBox(this HtmlHelper htmlHelper, string name, object value, IDictionary<string, object> htmlAttributes)
        {
            return new FilteredTextBox(htmlHelper, name, FilteredTextBox.FilterType.DecimalNumbers, string.Empty, string.Empty).SetValue(value).SetHtmlAttributes(htmlAttributes);
        }

        /// <summary>
        /// The name and value come from the same expression, so the box always shows the bound
        /// property's current value rather than a caller-supplied one.
        /// </summary>
        public static FilteredTextBox DecimalNumbersTextBoxFor<TModel, TProperty>(this HtmlHelper<TModel> htmlHelper, Expression<Func<TModel, TProperty>> expression)
        {
            ModelMetadata metadata = ModelMetadata.FromLambdaExpression(expression, htmlHelper.ViewData);
            object value = metadata.Model;
            string name = ExpressionHelper.GetExpressionText(expression);

            return new FilteredTextBox(htmlHelper, name, FilteredTextBox.FilterType.DecimalNumbers, string.Empty, string.Empty).SetValue(value);
        }

        /// <summary>
        /// Same as the single-argument DecimalNumbersTextBoxFor, plus htmlAttributes applied last.
        /// </summary>
        public static FilteredTextBox DecimalNumbersTextBoxFor<TModel, TProperty>(this HtmlHelper<TModel> htmlHelper, Expression<Func<TModel, TProperty>> expression, IDictionary<string, object> htmlAttributes)
        {
            ModelMetadata metadata = ModelMetadata.FromLambdaExpression(expression, htmlHelper.ViewData);
            object value = metadata.Model;
            string name = ExpressionHelper.GetExpressionText(expression);

            return new FilteredTextBox(htmlHelper, name, FilteredTextBox.FilterType.DecimalNumbers, string.Empty, string.Empty).SetValue(value).SetHtmlAttributes(htmlAttributes);
        }

        #endregion

        #region DecimalNumbersWithGroupSeparatorTextBox

        /// <summary>
        /// Uses the group-separator variant of the decimal filter type; the character arguments
        /// stay empty.
        /// </summary>
        public static FilteredTextBox DecimalNumbersWithGroupSeparatorTextBox(this HtmlHelper htmlHelper, string name)
        {
            return new FilteredTextBox(htmlHelper, name, FilteredTextBox.FilterType.DecimalNumbersWithGroupSeparator, string.Empty, string.Empty);
        }

        /// <summary>
        /// value is passed straight to SetValue with no formatting here, so any group separators
        /// are not added by this method.
        /// </summary>
        public static FilteredTextBox DecimalNumbersWithGroupSeparatorTextBox(this HtmlHelper htmlHelper, string name, object value)
        {
            return new FilteredTextBox(htmlHelper, name, FilteredTextBox.FilterType.DecimalNumbersWithGroupSeparator, string.Empty, string.Empty).SetValue(value);
        }

        /// <summary>
        /// Value first, then attributes, as everywhere else in this class.
        /// </summary>
        public static FilteredTextBox DecimalNumbersWithGroupSeparatorTextBox(this HtmlHelper htmlHelper, string name, object value, IDictionary<string, object> htmlAttributes)
        {
            return new FilteredTextBox(htmlHelper, name, FilteredTextBox.FilterType.DecimalNumbersWithGroupSeparator, string.Empty, string.Empty).SetValue(value).SetHtmlAttributes(htmlAttributes);
        }

        /// <summary>
        /// For m =&gt; m.Price the field name is "Price" and the value is the model's current
        /// Price.
        /// </summary>
        public static FilteredTextBox DecimalNumbersWithGroupSeparatorTextBoxFor<TModel, TProperty>(this HtmlHelper<TModel> htmlHelper, Expression<Func<TModel, TProperty>> expression)
        {
            ModelMetadata metadata = ModelMetadata.FromLambdaExpression(expression, htmlHelper.ViewData);
            object value = metadata.Model;
            string name = ExpressionHelper.GetExpressionText(expression);

            return new FilteredTextBox(htmlHelper, name, FilteredTextBox.FilterType.DecimalNumbersWithGroupSeparator, string.Empty, string.Empty).SetValue(value);
        }

        /// <summary>
        /// The two-argument For form, with htmlAttributes applied after SetValue.
        /// </summary>
        public static FilteredTextBox DecimalNumbersWithGroupSeparatorTextBoxFor<TModel, TProperty>(this HtmlHelper<TModel> htmlHelper, Expression<Func<TModel, TProperty>> expression, IDictionary<string, object> htmlAttributes)
        {
            ModelMetadata metadata = ModelMetadata.FromLambdaExpression(expression, htmlHelper.ViewData);
            object value = metadata.Model;
            string name = ExpressionHelper.GetExpressionText(expression);

            return new FilteredTextBox(htmlHelper, name, FilteredTextBox.FilterType.DecimalNumbersWithGroupSeparator, string.Empty, string.Empty).SetValue(value).SetHtmlAttributes(htmlAttributes);
        }

        #endregion

        #region ValidCharactersFilteredTextBox

        /// <summary>
        /// validCharacters fills the fourth constructor argument and the fifth is empty. The list
        /// is passed on without a check, so null or empty reaches FilteredTextBox unchanged.
        /// </summary>
        public static FilteredTextBox ValidCharactersFilteredTextBox(this HtmlHelper htmlHelper, string name, string validCharacters)
        {
            return new FilteredTextBox(htmlHelper, name, FilteredTextBox.FilterType.CustomValidCharacters, validCharacters, string.Empty);
        }

        /// <summary>
        /// Same character list handling as the bare overload, plus SetValue.
        /// </summary>
        public static FilteredTextBox ValidCharactersFilteredTextBox(this HtmlHelper htmlHelper, string name, string validCharacters, object value)
        {
            return new FilteredTextBox(htmlHelper, name, FilteredTextBox.FilterType.CustomValidCharacters, validCharacters, string.Empty).SetValue(value);
        }

        /// <summary>
        /// Value is set before the attributes, and validCharacters still goes only to the fourth
        /// argument.
        /// </summary>
        public static FilteredTextBox ValidCharactersFilteredTextBox(this HtmlHelper htmlHelper, string name, string validCharacters, object value, IDictionary<string, object> htmlAttributes)
        {
            return new FilteredTextBox(htmlHelper, name, FilteredTextBox.FilterType.CustomValidCharacters, validCharacters, string.Empty).SetValue(value).SetHtmlAttributes(htmlAttributes);
        }

        /// <summary>
        /// The character list follows the expression in this overload. The value still comes from
        /// the model rather than from a parameter.
        /// </summary>
        public static FilteredTextBox ValidCharactersFilteredTextBoxFor<TModel, TProperty>(this HtmlHelper<TModel> htmlHelper, Expression<Func<TModel, TProperty>> expression, string validCharacters)
        {
            ModelMetadata metadata = ModelMetadata.FromLambdaExpression(expression, htmlHelper.ViewData);
            object value = metadata.Model;
            string name = ExpressionHelper.GetExpressionText(expression);

            return new FilteredTextBox(htmlHelper, name, FilteredTextBox.FilterType.CustomValidCharacters, validCharacters, string.Empty).SetValue(value);
        }

        /// <summary>
        /// Attributes are applied last, after the model value, as in every other For overload.
        /// </summary>
        public static FilteredTextBox ValidCharactersFilteredTextBoxFor<TModel, TProperty>(this HtmlHelper<TModel> htmlHelper, Expression<Func<TModel, TProperty>> expression, string validCharacters, IDictionary<string, object> htmlAttributes)
        {
            ModelMetadata metadata = ModelMetadata.FromLambdaExpression(expression, htmlHelper.ViewData);
            object value = metadata.Model;
            string name = ExpressionHelper.GetExpressionText(expression);

            return new FilteredTextBox(htmlHelper, name, FilteredTextBox.FilterType.CustomValidCharacters, validCharacters, string.Empty).SetValue(value).SetHtmlAttributes(htmlAttributes);
        }

        #endregion

        #region InvalidCharactersFilteredTextBox

        /// <summary>
        /// Mirrors the valid-character helpers: the list moves to the fifth constructor argument
        /// and the fourth is empty. As a result, no helper in this class ever passes both lists at
        /// once.
        /// </summary>
        public static FilteredTextBox InvalidCharactersFilteredTextBox(this HtmlHelper htmlHelper, string name, string invalidCharacters)
        {
            return new FilteredTextBox(htmlHelper, name, FilteredTextBox.FilterType.CustomInvalidCharacters, string.Empty, invalidCharacters);
        }

        /// <summary>
        /// invalidCharacters is passed without a check, like validCharacters in the matching
        /// overload.
        /// </summary>
        public static FilteredTextBox InvalidCharactersFilteredTextBox(this HtmlHelper htmlHelper, string name, string invalidCharacters, object value)
        {
            return new FilteredTextBox(htmlHelper, name, FilteredTextBox.FilterType.CustomInvalidCharacters, string.Empty, invalidCharacters).SetValue(value);
        }

        /// <summary>
        /// Chains SetValue then SetHtmlAttributes, with the invalid list in the fifth argument.
        /// </summary>
        public static FilteredTextBox InvalidCharactersFilteredTextBox(this HtmlHelper htmlHelper, string name, string invalidCharacters, object value, IDictionary<string, object> htmlAttributes)
        {
            return new FilteredTextBox(htmlHelper, name, FilteredTextBox.FilterType.CustomInvalidCharacters, string.Empty, invalidCharacters).SetValue(value).SetHtmlAttributes(htmlAttributes);
        }

        /// <summary>
        /// Name and value come from the expression; invalidCharacters sets only the filter's
        /// excluded list.
        /// </summary>
        public static FilteredTextBox InvalidCharactersFilteredTextBoxFor<TModel, TProperty>(this HtmlHelper<TModel> htmlHelper, Expression<Func<TModel, TProperty>> expression, string invalidCharacters)
        {
            ModelMetadata metadata = ModelMetadata.FromLambdaExpression(expression, htmlHelper.ViewData);
            object value = metadata.Model;
            string name = ExpressionHelper.GetExpressionText(expression);

            return new FilteredTextBox(htmlHelper, name, FilteredTextBox.FilterType.CustomInvalidCharacters, string.Empty, invalidCharacters).SetValue(value);
        }

        /// <summary>
        /// Final For overload: the same steps as the previous method, with htmlAttributes applied
        /// last.
        /// </summary>
        public static FilteredTextBox InvalidCharactersFilteredTextBoxFor<TModel, TProperty>(this HtmlHelper<TModel> htmlHelper, Expression<Func<TModel, TProperty>> expression, string invalidCharacters, IDictionary<string, object> htmlAttributes)
        {
            ModelMetadata metadata = ModelMetadata.FromLambdaExpression(expression, htmlHelper.ViewData);
            object value = metadata.Model;
            string name = ExpressionHelper.GetExpressionText(expression);

            return new FilteredTextBox(htmlHelper, name, FilteredTextBox.FilterType.CustomInvalidCharacters, string.Empty, invalidCharacters).SetValue(value).SetHtmlAttributes(htmlAttributes);
        }

        #endregion
    }
}
