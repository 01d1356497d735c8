// The product page: sliders from #Template_ProdCard, tag, sort and price filters, cart and favourites kept in the browser.
$(async function () {
    const products = await $.getJSON("/api/Product/GetAll");
    const store = key => JSON.parse(localStorage.getItem(key) || "[]");
    const keep = (key, value) => localStorage.setItem(key, JSON.stringify(value));
    const money = v => "$" + v.toLocaleString();
    const byPopular = (a, b) => b.popular - a.popular;
    let tag = "", sort = null, priceAsc = true, low = null, high = null, chosen;

    const swiper = (id, name, extra) => new Swiper(`${id} .swiper`, {
        slidesPerView: 1, spaceBetween: 16, breakpoints: { 576: { slidesPerView: 2 }, 992: { slidesPerView: 4 } },
        navigation: { prevEl: `.btn_swiper_prev_${name}`, nextEl: `.btn_swiper_next_${name}` }, ...extra,
    });
    const sliders = {
        "#GuessYouLikeSwiper": swiper("#GuessYouLikeSwiper", "guessyoulike", { scrollbar: { el: "#GuessYouLikeSwiper .swiper-scrollbar" } }),
        "#HotProductsSwiper": swiper("#HotProductsSwiper", "hotproducts"),
        "#RelatedProductsSwiper": swiper("#RelatedProductsSwiper", "relatedproducts"),
    };
    new Swiper("#AdsSwiper .swiper", { loop: true, navigation: { prevEl: ".btn_swiper_prev_ads", nextEl: ".btn_swiper_next_ads" } });

    function card(p) {
        const $c = $($("#Template_ProdCard").html());
        const link = `${location.pathname}?id=${p.id}`;
        $c.find("a").attr({ href: link, alt: p.title });
        $c.find("img").attr({ src: p.image, alt: p.title });
        $c.find(".price").text(money(p.price));
        $c.find(".card-text a").text(p.title);
        $c.find(".btn_favorites").toggleClass("active", store("Favorites").includes(p.id)).data("id", p.id);
        $c.find(".btn_cart, .btn_share").data("product", p);
        return $c;
    }

    function render() {
        let list = products.filter(p => (!tag || p.tags.split(",").includes(tag)) && (low == null || p.price >= low) && (high == null || p.price <= high));
        if (sort == "hot") list.sort(byPopular);
        if (sort == "price") list.sort((a, b) => priceAsc ? a.price - b.price : b.price - a.price);
        $("#Filter .total span").text(list.length);
        const fill = (id, items) => {
            $(`${id} .swiper-wrapper`).empty().append(items.map(card));
            sliders[id].update();
            sliders[id].slideTo(0);
        };
        fill("#GuessYouLikeSwiper", list);
        fill("#HotProductsSwiper", [...list].sort(byPopular));
        fill("#RelatedProductsSwiper", [...list].sort((a, b) => b.creationTime.localeCompare(a.creationTime)));
        $(".tag_category li").each(function () { $(this).toggleClass("active", $(this).data("tag") == tag); });
    }

    const tags = [...new Set(products.flatMap(p => p.tags.split(",")))];
    $(".tag_category ul").append(["", ...tags].map(t => $(`<li class="col-auto" role="button">`).text(t || "全部").data("tag", t)));
    $(".tag_category ul").on("click", "li", function () { tag = $(this).data("tag"); render(); });
    $(".btn_sort_hot").on("click", () => { sort = "hot"; render(); });
    $(".btn_sort_price").on("click", () => { priceAsc = sort == "price" ? !priceAsc : true; sort = "price"; render(); });
    $("#Filter .btn_confirm").on("click", () => {
        low = $(".price_low").val() === "" ? null : +$(".price_low").val();
        high = $(".price_high").val() === "" ? null : +$(".price_high").val();
        render();
    });
    $(".btn_view_type").on("click", function () {
        const list = $(this).attr("data-type") == "1";
        $(this).attr("data-type", list ? 2 : 1).find("span").text(list ? "view_list" : "grid_view");
        $(".swiper_four_grid").toggleClass("view_list", list);
    });

    $(document).on("click", ".btn_favorites", function () {
        const id = $(this).data("id"), favorites = store("Favorites");
        keep("Favorites", favorites.includes(id) ? favorites.filter(f => f != id) : [...favorites, id]);
        $(`.btn_favorites`).filter((_, b) => $(b).data("id") == id).toggleClass("active");
    });
    $(document).on("click", ".btn_share", async function () {
        const p = $(this).data("product"), url = `${location.origin}${location.pathname}?id=${p.id}`;
        if (navigator.share) return navigator.share({ title: p.title, url }).catch(() => { });
        await navigator.clipboard?.writeText(url);
        alert("已複製連結：" + url);
    });

    const $modal = $("#ShoppingCarModal");
    const showCart = () => $modal.find(".cart_list").html(store("Cart").map(i =>
        $("<li class='d-flex justify-content-between border-bottom py-1'>").append($("<span>").text(i.title), $("<span>").text(`${money(i.price)} x ${i.quantity}`))));
    $(document).on("click", ".btn_cart", function () {
        chosen = $(this).data("product");
        $modal.find(".cart_image").attr({ src: chosen.image, alt: chosen.title });
        $modal.find(".cart_title").text(chosen.title);
        $modal.find(".cart_price").text(money(chosen.price));
        $modal.find(".cart_quantity").val(1);
        showCart();
    });
    $modal.find(".btn_add_cart").on("click", () => {
        const cart = store("Cart"), quantity = Math.max(1, +$modal.find(".cart_quantity").val() || 1);
        const item = cart.find(i => i.id == chosen.id);
        item ? item.quantity += quantity : cart.push({ id: chosen.id, title: chosen.title, price: chosen.price, quantity });
        keep("Cart", cart);
        showCart();
    });

    render();
});
