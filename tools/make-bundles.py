#!/usr/bin/env python3
"""Makes the game's asset bundles from its sources, as the build pipeline would.

An AssetBundle here is a zip archive whose entries are assets by path. Run from the project's root:
    python3 tools/make-bundles.py
It writes, under Assets/StreamingAssets/AssetBundles/:
  resources_lua.ab      every Lua file of Assets/_Scripts/Lua, as Assets/_Scripts/Lua/<path>.lua.bytes
  resources_extract.ab  the extraction view (prefab and script)
  resources_update.ab   the update view (prefab and script)
  abres.bytes           the bundle config that ResourceManager reads
and copies the view scripts into Resources as <name>.bytes, the fallback when no bundle is extracted;
StreamingAssets/extract.txt lists what ExtractView copies to persistent storage (the bundles and the
client certificate X509.cer that MyHttpClient reads from there).
"""
import hashlib, json, os, zipfile

ASSETS = 'Assets'
OUT = os.path.join(ASSETS, 'StreamingAssets', 'AssetBundles')
LUA = os.path.join(ASSETS, '_Scripts', 'Lua')

def bundle(name, entries):
    """entries: (entry name, source file); returns the bundle's config."""
    path = os.path.join(OUT, name)
    with zipfile.ZipFile(path, 'w', zipfile.ZIP_DEFLATED) as z:
        for entry, src in sorted(entries):
            info = zipfile.ZipInfo(entry, (1980, 1, 1, 0, 0, 0))
            info.compress_type = zipfile.ZIP_DEFLATED
            with open(src, 'rb') as f:
                z.writestr(info, f.read())
    with open(path, 'rb') as f:
        md5 = hashlib.md5(f.read()).hexdigest()
    return {'path': name, 'md5': md5, 'encrypt': '', 'cache': False, 'must': True,
            'fileArr': sorted(e for e, _ in entries), 'depArr': []}

def view(folder, script):
    src = os.path.join(LUA, folder, script + '.lua')
    copy = os.path.join(ASSETS, 'Resources', folder, script + '.bytes')
    with open(src, 'rb') as f, open(copy, 'wb') as g:
        g.write(f.read())
    prefab = os.path.join(ASSETS, 'Resources', folder, folder + 'View.prefab')
    return [('Assets/Resources/%s/%sView.prefab' % (folder, folder), prefab),
            ('Assets/Resources/%s/%s.bytes' % (folder, script), copy)]

def main():
    os.makedirs(OUT, exist_ok=True)
    lua = []
    for root, _, files in os.walk(LUA):
        for f in files:
            if f.endswith('.lua'):
                src = os.path.join(root, f)
                lua.append(('Assets/_Scripts/Lua/' + os.path.relpath(src, LUA).replace(os.sep, '/') + '.bytes', src))
    configs = [bundle('resources_lua.ab', lua),
               bundle('resources_extract.ab', view('Extract', 'ExtractResource')),
               bundle('resources_update.ab', view('Update', 'UpdateResource'))]
    with open(os.path.join(OUT, 'abres.bytes'), 'w') as f:
        json.dump({'resVer': '1.0.0', 'bdCfgList': configs}, f, indent=1)
        f.write('\n')
    files = ['AssetBundles/abres.bytes'] + ['AssetBundles/' + c['path'] for c in configs] + ['X509.cer']
    with open(os.path.join(ASSETS, 'StreamingAssets', 'extract.txt'), 'w') as f:
        json.dump(files, f)
        f.write('\n')

if __name__ == '__main__':
    main()
