// Starts the site with start.sh and tests it through HTTP and headless Chromium.
const { test, before, after } = require('node:test');
const assert = require('node:assert');
const { spawn } = require('node:child_process');
const fs = require('node:fs');
const path = require('node:path');
const { chromium } = require('playwright-core');

const site = 'http://127.0.0.1:8080/';
const root = path.join(__dirname, '..');
let server;

before(async () => {
    server = spawn('bash', [path.join(root, 'start.sh')], { detached: true, stdio: 'inherit' });
    for (let i = 0; i < 300; i++) {
        try {
            if ((await fetch(site)).ok) return;
        } catch { }
        await new Promise(resolve => setTimeout(resolve, 1000));
    }
    throw new Error('the site did not start');
});

after(() => process.kill(-server.pid));

// The attributes of each input of the page, by name.
function boxes(html) {
    const found = {};
    for (const [, tag] of html.matchAll(/<input (.*?)\/>/g)) {
        const attributes = Object.fromEntries([...tag.matchAll(/([\w-]+)="([^"]*)"/g)].map(m => m.slice(1)));
        found[attributes.name] = attributes;
    }
    return found;
}

function post(fields) {
    return fetch(site, { method: 'POST', body: new URLSearchParams(fields) });
}

test('the form renders the six boxes and a post shows the posted values again', async () => {
    const empty = boxes(await (await fetch(site)).text());
    assert.deepStrictEqual(empty['Address.City'], { 'data-filter-type': 'AlphabeticCharacter', id: 'Address_City', name: 'Address.City', type: 'text', value: '' });
    assert.deepStrictEqual(empty.HexCode, { class: 'hex', 'data-filter-type': 'CustomValidCharacters', 'data-valid-characters': '0123456789abcdefABCDEF', id: 'HexCode', name: 'HexCode', type: 'text', value: '' });
    assert.strictEqual(empty.Amount.maxlength, '20');
    assert.strictEqual(empty.Comment['data-invalid-characters'], '&lt;>');
    assert.deepStrictEqual(['Quantity', 'Price', 'Amount'].map(n => empty[n]['data-filter-type']), ['Numbers', 'DecimalNumbers', 'DecimalNumbersWithGroupSeparator']);

    const fields = { 'Address.City': 'Paris', Quantity: '12', Price: '3.5', Amount: '1,234.56', HexCode: 'ff', Comment: 'say "hi"' };
    const response = await post(fields);
    assert.strictEqual(response.status, 200);
    const posted = boxes(await response.text());
    for (const [name, value] of Object.entries(fields)) {
        assert.strictEqual(posted[name].value, value.replace(/"/g, '&quot;'), name);
    }
});

test('an api path is answered by Web API ahead of the MVC routes', async () => {
    const response = await fetch(site + 'api/nothing');
    assert.strictEqual(response.status, 404);
    assert.match(response.headers.get('content-type'), /application\/json/);
    assert.match(await response.text(), /No type was found that matches the controller named 'nothing'/);
});

test('the bundle serves jQuery then scripts.js as one script', async () => {
    const jquery = JSON.parse(fs.readFileSync(path.join(root, 'node_modules/jquery/package.json'))).version;
    const files = [`src/Scripts/jquery-${jquery}.js`, 'src/Resources/js/scripts.js'];
    const response = await fetch(site + 'allJs');
    assert.strictEqual(response.status, 200);
    assert.match(response.headers.get('content-type'), /text\/javascript/);
    assert.strictEqual(await response.text(), files.map(f => fs.readFileSync(path.join(root, f), 'utf8')).join('\n'));
});

test('each box keeps only the characters its filter allows while a user types', async () => {
    const browser = await chromium.launch({
        executablePath: '/usr/bin/chromium',
        args: ['--no-sandbox', '--disable-gpu', '--disable-background-networking', '--disable-component-update', '--disable-sync', '--no-first-run'],
    });
    try {
        const page = await browser.newPage();
        await page.goto(site);
        assert.strictEqual(await page.evaluate(() => typeof jQuery), 'function');
        const expected = { Address_City: 'Abx', Quantity: '123', Price: '12.3', Amount: '1,2.3', HexCode: 'Ab123', Comment: 'Ab1,2.3 x' };
        for (const [id, value] of Object.entries(expected)) {
            await page.type('#' + id, 'Ab1,2.3 <x>');
            assert.strictEqual(await page.inputValue('#' + id), value, id);
        }
        for (const key of ['End', 'ArrowLeft', 'Backspace']) {
            await page.press('#Quantity', key);
        }
        assert.strictEqual(await page.inputValue('#Quantity'), '13');
    } finally {
        await browser.close();
    }
});

test('an unhandled error shows the Error view', async () => {
    const response = await post({ Comment: '<b>x' });
    assert.strictEqual(response.status, 500);
    assert.match(await response.text(), /an error occurred while processing your request/);
});
