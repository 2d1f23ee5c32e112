#!/usr/bin/env python3
"""Writes a blank placeholder (a 1x1 transparent PNG) for every image the program names, under resource/.

No image of the program is in the repository. The screens name images in their XAML and code, and the value
converters turn bare file names (from 008's code and from 005 DataFrames) into pack URIs under a resource folder
(e.g. "pack://application:,,,/resource/RefrigerationCycle/" + name). This script finds, in 008's .xaml/.cs and
005's .cs files, every quoted string that ends in an image extension:
  - a path (with "/", or "\\" as a C# string writes it) is written at that path (a leading "/" or "pack://application:,,,/" is dropped);
  - a bare file name is written in every resource folder that the code names in a string ending in "/".
The csproj includes resource/** as WPF Resource items, so each placeholder resolves at the URI the code builds.
Run it again (python3 008_LinkToolUv/make_image_placeholders.py) after adding screens; it only adds missing files.
"""
import pathlib
import re
import struct
import zlib

HERE = pathlib.Path(__file__).resolve().parent
SOURCES = [(HERE / "src", ("*.xaml", "*.cs")), (HERE.parent / "005_DataFrames" / "src", ("*.cs",))]
OUT = HERE / "resource"
IMAGE = re.compile(r'"([A-Za-z0-9_\-./\\:,]*\.(?:png|jpe?g|gif|bmp|ico))"', re.IGNORECASE)
FOLDER = re.compile(r'"(?:pack://application:,,,)?/?(resource/[A-Za-z0-9_\-/]*/)"')


def blank_png():
    def chunk(kind, data):
        return struct.pack(">I", len(data)) + kind + data + struct.pack(">I", zlib.crc32(kind + data))
    return (b"\x89PNG\r\n\x1a\n" + chunk(b"IHDR", struct.pack(">IIBBBBB", 1, 1, 8, 6, 0, 0, 0))
            + chunk(b"IDAT", zlib.compress(b"\x00\x00\x00\x00\x00")) + chunk(b"IEND", b""))


def main():
    names, folders = set(), set()
    for root, patterns in SOURCES:
        for pattern in patterns:
            for path in root.rglob(pattern):
                text = path.read_text(encoding="utf-8", errors="ignore")
                names.update(IMAGE.findall(text))
                folders.update(FOLDER.findall(text))
    targets = set()
    for name in names:
        name = re.sub(r"^(pack://application:,,,)?/", "", re.sub(r"\\+", "/", name))
        if name.startswith(".") or ":" in name or "," in name:
            continue
        targets.update([name] if "/" in name else [folder + name for folder in folders])
    existing = {p.relative_to(HERE).as_posix().lower() for p in OUT.rglob("*") if p.is_file()}
    added = 0
    for target in sorted(targets):
        if target.lower() not in existing:
            existing.add(target.lower())
            (HERE / target).parent.mkdir(parents=True, exist_ok=True)
            (HERE / target).write_bytes(blank_png())
            added += 1
    print(f"{len(targets)} image paths, {added} placeholders written under {OUT.relative_to(HERE.parent)}")


if __name__ == "__main__":
    main()
