#!/usr/bin/env bash
# Makes Resource.designer.cs from the resources with Debian's aapt, as Xamarin's build does
# (needs: apt-get install aapt android-framework-res). aapt takes only lower-case file names, so
# the resources are copied under such names and the constants get the files' own names back.
set -eu
cd "$(dirname "$0")"
tmp=$(mktemp -d)
trap 'rm -rf "$tmp"' EXIT
names=""
for f in layout/*.xml menu/*.xml raw/* values/*.xml; do
    base=$(basename "$f")
    mkdir -p "$tmp/res/$(dirname "$f")"
    cp "$f" "$tmp/res/$(dirname "$f")/${base,,}"
    names="$names ${base%%.*}"
done
aapt package -f -m -J "$tmp" -M ../Properties/AndroidManifest.xml -S "$tmp/res" \
    -I /usr/share/android-framework-res/framework-res.apk
awk -v names="$names" '
BEGIN {
    n = split(names, list, " ")
    for (i = 1; i <= n; i++) original[tolower(list[i])] = list[i]
    kinds["id"] = "Id"; kinds["layout"] = "Layout"; kinds["menu"] = "Menu"; kinds["raw"] = "Raw"; kinds["string"] = "String"
    print "// Made by generate-designer.sh from the resources with aapt, as Xamarin generates it."
    print "namespace BralaRa\n{\n    public partial class Resource\n    {"
}
/public static final class/ { kind = kinds[$5]; if (kind != "") print "        public partial class " kind "\n        {"; next }
kind != "" && /public static final int/ {
    split($5, pair, "="); sub(/;/, "", pair[2])
    name = (kind == "Layout" || kind == "Raw") && (pair[1] in original) ? original[pair[1]] : pair[1]
    print "            public const int " name " = " pair[2] ";"
    next
}
kind != "" && /^    }/ { print "        }"; kind = "" }
END { print "    }\n}" }
' "$tmp"/com/miderix/bralaRa/R.java > Resource.designer.cs
