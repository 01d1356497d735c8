// Copies the npm front-end libraries to wwwroot/lib at the paths the views name.
const fs = require("fs"), path = require("path");
const cp = (from, to) => fs.cpSync(path.join("node_modules", from), path.join("wwwroot/lib", to), { recursive: true });
cp("jquery/dist/jquery.min.js", "jquery/jquery.min.js");
cp("bootstrap/dist", "bootstrap/dist");
// the devextreme package ships no browser bundle: devextreme-dist holds it, with its aspnet.js as dx.aspnet.mvc.js
cp("devextreme-dist/js/dx.all.js", "devextreme/dx.all.js");
cp("devextreme-dist/css", "devextreme/css");
cp("devextreme-dist/js/dx.aspnet.mvc.js", "devextreme/aspnet.js");
cp("devextreme-aspnet-data/js/dx.aspnet.data.js", "devextreme/dx.aspnet.data.js");
cp("grapesjs/dist", "grapesjs");
for (const p of ["preset-webpage", "blocks-basic", "tabs", "blocks-table", "custom-code", "tui-image-editor", "parser-postcss"])
  cp(`grapesjs-${p}/dist`, `grapesjs/plugin/grapesjs-${p}`);
cp("grapesjs-style-bg/dist/index.js", "grapesjs/plugin/grapesjs-style-bg/grapesjs-style-bg.min.js");
cp("bootstrap-iconpicker/bootstrap-iconpicker/js/bootstrap-iconpicker.min.js", "bootstrap/iconpicker/js/bootstrap-iconpicker.min.js");
cp("swiper/swiper-bundle.min.js", "swiper/swiper-bundle.min.js");
cp("swiper/swiper-bundle.min.css", "swiper/swiper-bundle.min.css");
cp("@fortawesome/fontawesome-free/css", "fontawesome/css");
cp("@fortawesome/fontawesome-free/webfonts", "fontawesome/webfonts");
cp("material-symbols/outlined.css", "material-symbols/outlined.css");
cp("material-symbols/material-symbols-outlined.woff2", "material-symbols/material-symbols-outlined.woff2");
// the Material Symbols Outlined names, in bootstrap-iconpicker's iconset form
const icons = [...fs.readFileSync("node_modules/material-symbols/index.d.ts", "utf8").matchAll(/"(\w+)"/g)].map(m => m[1]);
fs.mkdirSync("wwwroot/lib/bootstrap/iconpicker/js/iconset", { recursive: true });
fs.writeFileSync("wwwroot/lib/bootstrap/iconpicker/js/iconset/google_Material_Symbols_Outlined.min.js",
  `;(function($){$.iconset_materialsymbols={iconClass:'material-symbols-outlined',iconClassFix:'',icons:${JSON.stringify(icons)}};})(jQuery);`);
