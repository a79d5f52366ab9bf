// Makes every box rendered by FilteredTextBox accept only the characters of its filter while a
// user types. The decimal separator is "." and the group separator ",", as in 1,234.56.
(function ($) {
    var filters = {
        AlphabeticCharacter: function (c) { return /^\p{L}$/u.test(c); },
        Numbers: function (c) { return /^[0-9]$/.test(c); },
        DecimalNumbers: function (c) { return /^[0-9.]$/.test(c); },
        DecimalNumbersWithGroupSeparator: function (c) { return /^[0-9.,]$/.test(c); },
        CustomValidCharacters: function (c, box) { return box.attr('data-valid-characters').indexOf(c) >= 0; },
        CustomInvalidCharacters: function (c, box) { return box.attr('data-invalid-characters').indexOf(c) < 0; }
    };

    $(document).on('keypress', 'input[data-filter-type]', function (e) {
        // Editing keys (backspace, delete, arrows, tab, enter) and shortcuts are left alone.
        if (e.key.length !== 1 || e.ctrlKey || e.metaKey) {
            return;
        }
        var box = $(this);
        if (!filters[box.attr('data-filter-type')](e.key, box)) {
            e.preventDefault();
        }
    });
})(jQuery);
