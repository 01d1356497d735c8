// GrapesJS texts in Traditional Chinese.
var GrapesLocaleTw = {
    assetManager: { addButton: "新增圖片", inputPlh: "http://path/to/the/image.jpg", modalTitle: "選擇圖片", uploadTitle: "拖曳檔案到此處或點擊上傳" },
    domComponents: {
        names: {
            "": "區塊", wrapper: "頁面", text: "文字", comment: "註解", image: "圖片", video: "影片", label: "標籤", link: "連結", map: "地圖",
            tfoot: "表尾", tbody: "表身", thead: "表頭", table: "表格", row: "列", cell: "儲存格",
        },
    },
    deviceManager: { device: "裝置", devices: { desktop: "桌機", tablet: "平板", mobileLandscape: "手機橫向", mobilePortrait: "手機直向" } },
    panels: {
        buttons: {
            titles: {
                preview: "預覽", fullscreen: "全螢幕", "sw-visibility": "顯示框線", "export-template": "檢視程式碼",
                "open-sm": "樣式", "open-tm": "屬性", "open-layers": "圖層", "open-blocks": "元件",
            },
        },
    },
    selectorManager: { label: "類別", selected: "已選擇", emptyState: "- 狀態 -", states: { hover: "滑過", active: "點擊", "nth-of-type(2n)": "偶數項" } },
    styleManager: {
        empty: "請先選擇元素再編輯樣式", layer: "圖層", fileButton: "圖片", sectors: {
            general: "一般", layout: "版面", typography: "文字", decorations: "裝飾", extra: "其他", flex: "彈性", dimension: "尺寸",
        },
    },
    traitManager: { empty: "請先選擇元素再編輯屬性", label: "元素設定", traits: { attributes: { id: { placeholder: "例：Text-here" }, title: { placeholder: "例：Text-here" } } } },
    storageManager: { recover: "要復原未儲存的變更嗎？" },
    coker: { save: "儲存", back: "返回" },
};
