// The pages' forms: each form with a data-api URL posts its named inputs as one JSON object to that Web API action
// (with the forms cookie) and shows the answer's Message and Data in its [data-result] element.
// Values: a checkbox is a boolean, an input of type number or data-type="number" a number, data-type="bool" a boolean,
// an empty field null; a name such as jsonDoctor.FName goes into the object jsonDoctor.
// Inputs whose name is in the page's query string start with that value. A data-api URL that begins with ~/ is
// under the site's root, where this script's Scripts/ folder is.
(function () {
    'use strict';

    var root = document.currentScript.src.replace(/Scripts\/garratix\.js.*$/, '');

    function queryValues() {
        var values = {};
        new URLSearchParams(window.location.search).forEach(function (value, key) {
            values[key.toLowerCase()] = value;
        });
        return values;
    }

    function valueOf(input) {
        var type = input.getAttribute('data-type') || input.type;
        if (input.type === 'checkbox')
            return input.checked;
        if (input.value === '')
            return null;
        if (type === 'number')
            return Number(input.value);
        if (type === 'bool')
            return input.value === 'true';
        return input.value;
    }

    function formObject(form) {
        var result = {};
        Array.prototype.forEach.call(form.elements, function (input) {
            if (!input.name || input.disabled)
                return;
            var path = input.name.split('.');
            var target = result;
            for (var i = 0; i < path.length - 1; i++) {
                target[path[i]] = target[path[i]] || {};
                target = target[path[i]];
            }
            target[path[path.length - 1]] = valueOf(input);
        });
        return result;
    }

    function text(value) {
        if (value === null || value === undefined)
            return '';
        return typeof value === 'object' ? JSON.stringify(value) : String(value);
    }

    function cell(row, tag, value) {
        var element = document.createElement(tag);
        element.textContent = text(value);
        row.appendChild(element);
    }

    function table(rows) {
        var element = document.createElement('table');
        var keys = [];
        rows.forEach(function (item) {
            if (item !== null && typeof item === 'object')
                Object.keys(item).forEach(function (key) {
                    if (keys.indexOf(key) < 0)
                        keys.push(key);
                });
        });
        if (keys.length) {
            var head = element.insertRow();
            keys.forEach(function (key) { cell(head, 'th', key); });
        }
        rows.forEach(function (item) {
            var row = element.insertRow();
            if (keys.length)
                keys.forEach(function (key) { cell(row, 'td', item === null ? null : item[key]); });
            else
                cell(row, 'td', item);
        });
        return element;
    }

    function show(place, answer) {
        place.textContent = '';
        var message = document.createElement('p');
        message.textContent = text(answer.Message || answer.ExceptionMessage);
        place.appendChild(message);
        var data = answer.Data;
        if (Array.isArray(data))
            place.appendChild(table(data));
        else if (data !== null && typeof data === 'object')
            place.appendChild(table(Object.keys(data).map(function (key) { return { 'فیلد': key, 'مقدار': data[key] }; })));
        else if (data !== null && data !== undefined) {
            var value = document.createElement('p');
            value.textContent = text(data);
            place.appendChild(value);
        }
    }

    function submit(event) {
        var form = event.target;
        var place = form.querySelector('[data-result]') || form;
        event.preventDefault();
        fetch(form.getAttribute('data-api').replace(/^~\//, root), {
            method: 'POST',
            credentials: 'same-origin',
            headers: { 'Content-Type': 'application/json; charset=utf-8' },
            body: JSON.stringify(formObject(form))
        }).then(function (response) {
            return response.text().then(function (body) {
                var answer;
                try {
                    answer = JSON.parse(body);
                } catch (e) {
                    answer = { Message: response.status + ' ' + response.statusText };
                }
                if (answer === null || typeof answer !== 'object' || Array.isArray(answer))
                    answer = { Data: answer };
                if (!response.ok && !answer.Message)
                    answer.Message = response.status + ' ' + response.statusText;
                show(place, answer);
            });
        }, function (error) {
            show(place, { Message: error.message });
        });
    }

    document.addEventListener('DOMContentLoaded', function () {
        var query = queryValues();
        Array.prototype.forEach.call(document.querySelectorAll('form[data-api]'), function (form) {
            Array.prototype.forEach.call(form.elements, function (input) {
                var value = input.name ? query[input.name.toLowerCase()] : undefined;
                if (value === undefined)
                    return;
                if (input.type === 'checkbox')
                    input.checked = value === 'true' || value === '1';
                else
                    input.value = value;
            });
            form.addEventListener('submit', submit);
        });
    });
})();
