#!/usr/bin/env python3
# Resource step: copies Resources/ with lower-case file names, runs aapt to make R, writes Resource.designer.cs in the code's case.
import os, re, shutil, subprocess, sys

proj, obj, out = sys.argv[1:4]
res, gen = os.path.join(obj, 'res'), os.path.join(obj, 'gen')
shutil.rmtree(res, ignore_errors=True)
shutil.rmtree(gen, ignore_errors=True)
os.makedirs(gen)
case = {}
for kind in os.listdir(os.path.join(proj, 'Resources')):
    os.makedirs(os.path.join(res, kind))
    for f in os.listdir(os.path.join(proj, 'Resources', kind)):
        shutil.copy(os.path.join(proj, 'Resources', kind, f), os.path.join(res, kind, f.lower()))
        name = os.path.splitext(f)[0]
        case[(kind, name.lower())] = name
subprocess.run(['aapt', 'package', '-f', '-m', '-J', gen, '-M', os.path.join(proj, 'AndroidManifest.xml'), '-S', res,
                '-I', '/usr/share/android-framework-res/framework-res.apk'], check=True)
r = open(next(os.path.join(d, 'R.java') for d, _, fs in os.walk(gen) if 'R.java' in fs)).read()
cs = ['[assembly: global::Android.Runtime.ResourceDesignerAttribute("SybeZa.Android.Resource", IsApplication = true)]', '',
      'namespace SybeZa.Android', '{', '    public partial class Resource', '    {']
for kind, body in re.findall(r'public static final class (\w+) \{(.*?)\n    \}', r, re.S):
    cs += ['        public partial class ' + ('Attribute' if kind == 'attr' else kind.capitalize()), '        {']
    cs += ['            public const int %s = %s;' % (case.get((kind, n), n), v) for n, v in re.findall(r'int (\w+)=(0x[0-9a-f]+);', body)]
    cs += ['        }']
open(out, 'w').write('\n'.join(cs + ['    }', '}', '']))
